/*
 * Implements a feature definition as a persisted model object. It holds five multilingual text
 * fields, two flags, a catalog source id and one owned default feature specification. Each public
 * setter stores the value and registers the change with the unit-of-work service. The flid-based
 * get and set overrides route field ids 55001–55009 to these properties or to the raw fields.
 * Deleting a definition is a two-step sequence: OnBeforeObjectDeleted first collects the feature
 * specifications and constraints that point at it. RemoveObjectSideEffectsInternal then deletes
 * them, along with any containing structures that would be left empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary>
	/// A feature definition in a feature system.
	/// </summary>
	[ModelClass(55, "IFsFeatDefn")]
	internal abstract class FsFeatDefn : CmObject, IFsFeatDefn
	{
		/// <summary>
		/// Null until the first deletion. It is filled by OnBeforeObjectDeleted and emptied again
		/// by RemoveObjectSideEffectsInternal, so it only carries data between those two calls.
		/// </summary>
		private List<ICmObject> m_backrefsToDelete;
		private IMultiUnicode m_Name;
		private IMultiUnicode m_Abbreviation;
		private IMultiString m_Description;
		/// <summary>
		/// Holds either an ICmObjectId read from the data store or the resolved
		/// IFsFeatureSpecification; the DefaultOA getter swaps the id for the object on first
		/// access.
		/// </summary>
		private object m_DefaultOA;
		private IMultiUnicode m_GlossAbbreviation;
		private IMultiUnicode m_RightGlossSep;
		private bool m_ShowInGloss;
		private bool m_DisplayToRightOfValues;
		private string m_CatalogSourceId;

		/// <summary>
		/// Remember the feature specifications and constraints that refer to this feature,
		/// so they can be deleted along with it.
		/// </summary>
		protected override void OnBeforeObjectDeleted()
		{
			base.OnBeforeObjectDeleted();
			// The list is reused across deletions, so clearing it drops entries left over from any
			// earlier run.
			if (m_backrefsToDelete == null)
				m_backrefsToDelete = new List<ICmObject>();
			else
				m_backrefsToDelete.Clear();
			// Only referrers whose FeatureRA is this definition are kept; objects that refer to it
			// in some other way are left alone.
			foreach (ICmObject referrer in ReferringObjects)
			{
				var spec = referrer as IFsFeatureSpecification;
				if (spec != null && spec.FeatureRA == this)
				{
					m_backrefsToDelete.Add(referrer);
				}
				else
				{
					var constraint = referrer as IPhFeatureConstraint;
					if (constraint != null && constraint.FeatureRA == this)
						m_backrefsToDelete.Add(referrer);
				}
			}
		}

		/// <summary>
		/// Delete the remembered referring objects, and any owners that become empty.
		/// </summary>
		protected override void RemoveObjectSideEffectsInternal(RemoveObjectEventArgs e)
		{
			base.RemoveObjectSideEffectsInternal(e);
			// A removal that is not a deletion leaves the collected list untouched.
			if (e.ForDeletion && m_backrefsToDelete != null)
			{
				var objectsToDelete = new List<ICmObject>();
				foreach (ICmObject backref in m_backrefsToDelete)
				{
					// A referrer may already have been deleted by an earlier cascade, so only live
					// ones are queued.
					if (backref.IsValidObject)
					{
						objectsToDelete.Add(backref);
						// Walks up from the referrer's owner to queue containers that would become
						// empty once the referrer goes.
						RemoveUnwantedFeatureStuff(objectsToDelete, backref.Owner);
					}
				}
				// Everything is queued before anything is deleted, and validity is checked again
				// because an earlier deletion in this loop may already have removed a later entry.
				foreach (ICmObject obj in objectsToDelete)
				{
					if (obj.IsValidObject)
						obj.Delete();
				}
				m_backrefsToDelete.Clear();
			}
		}

		/// <summary>
		/// Recursive. The counts still include the child that is about to be deleted. For example,
		/// a feature structure with 0 disjunctions and 1 spec gives 0 + 1 == 1, so it is queued and
		/// its owner is checked next. With 2 specs the count is 2, so the walk stops there.
		/// </summary>
		private void RemoveUnwantedFeatureStuff(List<ICmObject> objectsToDeleteAlso, ICmObject obj)
		{
			if (obj == null || !obj.IsValidObject)
				return;
			bool fDelete = false;
			var featStruc = obj as FsFeatStruc;
			var featStrucDisj = obj as FsFeatStrucDisj;
			if (featStruc != null)
			{
				int cDisjunctions = featStruc.FeatureDisjunctionsOC.Count;
				int cSpecs = featStruc.FeatureSpecsOC.Count;
				if (cDisjunctions + cSpecs == 1)
					fDelete = true;
			}
			else if (featStrucDisj != null)
			{
				if (featStrucDisj.ContentsOC.Count == 1)
					fDelete = true;
			}
			else if (obj is FsComplexValue)
			{
				// An FsComplexValue in the owner chain is queued whatever its contents, and the
				// walk continues to its owner.
				fDelete = true;
			}
			if (fDelete)
			{
				// Two referrers can share an owner and queue it twice; the validity check before
				// Delete skips the repeat once the owner is gone.
				objectsToDeleteAlso.Add(obj);
				RemoveUnwantedFeatureStuff(objectsToDeleteAlso, obj.Owner);
			}
		}

		/// <summary/>
		protected FsFeatDefn()
		{
		}

		/// <summary/>
		internal FsFeatDefn(LcmCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary/>
		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		/// <summary/>
		public override string ClassName
		{
			get { return "FsFeatDefn"; }
		}

		/// <summary/>
		public override int ClassID
		{
			get { return 55; }
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.MultiUnicode, 55001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				// The lock keeps two threads from each creating their own accessor for the same
				// field.
				lock (SyncRoot)
				{
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 55001);
				}
				return m_Name;
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.MultiUnicode, 55002, "MultiUnicodeAccessor")]
		public IMultiUnicode Abbreviation
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Abbreviation == null)
						m_Abbreviation = new MultiUnicodeAccessor(this, 55002);
				}
				return m_Abbreviation;
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.MultiString, 55003, "MultiStringAccessor")]
		public IMultiString Description
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Description == null)
						m_Description = new MultiStringAccessor(this, 55003);
				}
				return m_Description;
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.OwningAtomic, 55004, "FsFeatureSpecification")]
		public IFsFeatureSpecification DefaultOA
		{
			get
			{
				lock (SyncRoot)
				{
					// Lazy resolution of the id stored by LoadFromDataStoreInternal.
					if (m_DefaultOA is ICmObjectId)
						m_DefaultOA = (IFsFeatureSpecification)ConvertIdToObject((ICmObjectId)m_DefaultOA);
				}
				return (IFsFeatureSpecification)m_DefaultOA;
			}
			set
			{
				SetDefaultOA(value, false);
			}
		}

		/// <summary>
		/// Replaces the owned default specification. forDeleteObj is true only during this object's
		/// own deletion, and it suppresses the unit-of-work registration. Assigning the current
		/// value returns without doing anything.
		/// </summary>
		private void SetDefaultOA(IFsFeatureSpecification val, bool forDeleteObj)
		{
			IFsFeatureSpecification oldValue = DefaultOA;
			IFsFeatureSpecification newValue = val;
			if (newValue == oldValue)
				return;
			Guid oldGuid = oldValue != null ? oldValue.Guid : Guid.Empty;
			Guid newGuid = Guid.Empty;
			if (newValue == null)
			{
				m_DefaultOA = null;
			}
			else
			{
				// A specification that has already been deleted is refused before any state
				// changes.
				if (newValue.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newValue.Guid));
				// A brand-new object is initialized with this definition as its owner, while an
				// existing one is moved here with SetOwner.
				if (newValue.Hvo == LcmCache.kNewObj)
					((ICmObjectInternal)val).InitializeNewCmObject(Cache, this, 55004, 0);
				else
					((ICmObjectInternal)val).SetOwner(this, 55004, 0);
				newGuid = newValue.Guid;
				m_DefaultOA = newValue;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 55004, oldGuid, newGuid);
			// The owning slot holds one object, so the replaced specification is deleted, but only
			// after the field points at the new value and the change is registered.
			if (oldValue != null)
				((ICmObjectInternal)oldValue).DeleteObject();
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.MultiUnicode, 55005, "MultiUnicodeAccessor")]
		public IMultiUnicode GlossAbbreviation
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_GlossAbbreviation == null)
						m_GlossAbbreviation = new MultiUnicodeAccessor(this, 55005);
				}
				return m_GlossAbbreviation;
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.MultiUnicode, 55006, "MultiUnicodeAccessor")]
		public IMultiUnicode RightGlossSep
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_RightGlossSep == null)
						m_RightGlossSep = new MultiUnicodeAccessor(this, 55006);
				}
				return m_RightGlossSep;
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.Boolean, 55007, "bool")]
		public bool ShowInGloss
		{
			get { return m_ShowInGloss; }
			set
			{
				bool newValue = value;
				bool oldValue = m_ShowInGloss;
				if (newValue == oldValue)
					return;
				m_ShowInGloss = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 55007, oldValue, newValue);
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.Boolean, 55008, "bool")]
		public bool DisplayToRightOfValues
		{
			get { return m_DisplayToRightOfValues; }
			set
			{
				bool newValue = value;
				bool oldValue = m_DisplayToRightOfValues;
				if (newValue == oldValue)
					return;
				m_DisplayToRightOfValues = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 55008, oldValue, newValue);
			}
		}

		/// <summary/>
		[ModelProperty(CellarPropertyType.Unicode, 55009, "string")]
		public string CatalogSourceId
		{
			get { return m_CatalogSourceId; }
			set
			{
				string newValue = value;
				// Non-empty values are decomposed to Unicode form D before comparison. Composed
				// and decomposed spellings of the same text therefore count as unchanged and are
				// not re-registered. Null and empty skip normalization and remain distinct values.
				if (!string.IsNullOrEmpty(newValue))
					newValue = newValue.Normalize(NormalizationForm.FormD);
				string oldValue = m_CatalogSourceId;
				if (newValue == oldValue)
					return;
				m_CatalogSourceId = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 55009, oldValue, newValue);
			}
		}

		/// <summary/>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// The backing fields are passed as they stand, possibly null, so text accessors that
			// were never touched are not created just to write them.
			ReadWriteServices.WriteMultiFoo(writer, "Name", (MultiAccessor)m_Name);
			ReadWriteServices.WriteMultiFoo(writer, "Abbreviation", (MultiAccessor)m_Abbreviation);
			ReadWriteServices.WriteMultiFoo(writer, "Description", (MultiAccessor)m_Description);
			ReadWriteServices.WriteMultiFoo(writer, "GlossAbbreviation", (MultiAccessor)m_GlossAbbreviation);
			ReadWriteServices.WriteMultiFoo(writer, "RightGlossSep", (MultiAccessor)m_RightGlossSep);
			ReadWriteServices.WriteOtherValueTypeData(writer, "ShowInGloss", m_ShowInGloss.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "DisplayToRightOfValues", m_DisplayToRightOfValues.ToString());
			ReadWriteServices.WriteUnicodeString(writer, "CatalogSourceId", m_CatalogSourceId);
			// Goes through DefaultOA, so an id left from loading is resolved before it is written.
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Default", ObjectPropertyType.Owning, DefaultOA);
		}

		/// <summary/>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// Each recognized element is removed from root after it is read, and the remaining
			// root is handed to the base class at the end.
			ICmObjectIdFactory objIdFactory = loadingServices.m_objIdFactory;
			ILgWritingSystemFactory wsf = loadingServices.m_wsf;
			XElement element = root.Element("Name");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 55001, element, ref m_Name, wsf);
				element.Remove();
			}
			element = root.Element("Abbreviation");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 55002, element, ref m_Abbreviation, wsf);
				element.Remove();
			}
			element = root.Element("Description");
			if (element != null)
			{
				ReadWriteServices.LoadMultiStringAccessor(this, 55003, element, ref m_Description, wsf);
				element.Remove();
			}
			element = root.Element("GlossAbbreviation");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 55005, element, ref m_GlossAbbreviation, wsf);
				element.Remove();
			}
			element = root.Element("RightGlossSep");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 55006, element, ref m_RightGlossSep, wsf);
				element.Remove();
			}
			element = root.Element("ShowInGloss");
			if (element != null)
			{
				m_ShowInGloss = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("DisplayToRightOfValues");
			if (element != null)
			{
				m_DisplayToRightOfValues = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("CatalogSourceId");
			if (element != null)
			{
				m_CatalogSourceId = ReadWriteServices.LoadUnicodeString(element);
				element.Remove();
			}
			element = root.Element("Default");
			if (element != null)
			{
				// Only the id is stored here; it is resolved later by the DefaultOA getter or by
				// RestoreIncomingRefsOnOutgoingRefsInternal.
				m_DefaultOA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		/// <summary/>
		protected override int GetObjectPropertyInternal(int flid)
		{
			if (flid != 55004)
				return base.GetObjectPropertyInternal(flid);
			lock (SyncRoot)
			{
				// The field's null check avoids resolving anything when there is no default;
				// otherwise the property resolves a pending id before Hvo is read.
				return m_DefaultOA == null ? LcmCache.kNullHvo : DefaultOA.Hvo;
			}
		}

		/// <summary/>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			if (flid != 55004)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			// The accessor path runs ownership handling and change registration, while the direct
			// assignment below skips both.
			if (useAccessor)
			{
				DefaultOA = newValue == null ? null : (IFsFeatureSpecification)newValue;
				return;
			}
			m_DefaultOA = newValue == null ? null : (IFsFeatureSpecification)newValue;
		}

		/// <summary/>
		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 55007:
					return m_ShowInGloss;
				case 55008:
					return m_DisplayToRightOfValues;
			}
			return base.GetBoolPropertyInternal(flid);
		}

		/// <summary/>
		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				// With useAccessor false the flag is written raw, without registering the change.
				case 55007:
					if (useAccessor)
						ShowInGloss = newValue;
					else
						m_ShowInGloss = newValue;
					return;
				case 55008:
					if (useAccessor)
						DisplayToRightOfValues = newValue;
					else
						m_DisplayToRightOfValues = newValue;
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary/>
		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				// Returned through the properties, so the accessor is created on first request.
				case 55001:
					return Name;
				case 55002:
					return Abbreviation;
				case 55003:
					return Description;
				case 55005:
					return GlossAbbreviation;
				case 55006:
					return RightGlossSep;
			}
			return base.GetITsMultiStringPropertyInternal(flid);
		}

		/// <summary/>
		protected override string GetStringPropertyInternal(int flid)
		{
			if (flid != 55009)
				return base.GetStringPropertyInternal(flid);
			return m_CatalogSourceId;
		}

		/// <summary/>
		protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			if (flid != 55009)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			if (useAccessor)
			{
				CatalogSourceId = newValue;
				return;
			}
			// The raw path stores the string as given, without form D normalization or change
			// registration.
			m_CatalogSourceId = newValue;
		}

		/// <summary/>
		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			if (owningFlid != 55004)
			{
				base.RemoveOwnee(owningFlid, removee);
				return;
			}
			// The field is cleared first, then side effects run as a deletion and the change is
			// registered as going from the removee's guid to Guid.Empty.
			m_DefaultOA = null;
			((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, 55004, LcmCache.kDeletedObj, true));
			((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 55004, removee.Guid, Guid.Empty);
		}

		/// <summary/>
		protected override void DeleteObjectBasics()
		{
			if (m_DefaultOA != null)
			{
				// Passing true deletes the owned default without registering a modification on an
				// object that is itself being deleted.
				SetDefaultOA(null, true);
				m_DefaultOA = null;
			}
			base.DeleteObjectBasics();
		}

		/// <summary/>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only an object implementing ICmObjectInternal is told to drop its incoming
			// reference; an unresolved id from loading is skipped.
			if (m_DefaultOA is ICmObjectInternal)
				((ICmObjectInternal)m_DefaultOA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary/>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			// Only a pending id is turned back into an object here; an already resolved value is
			// left as it is.
			if (m_DefaultOA != null)
			{
				// An owned object takes no incoming reference from its owner; its id is only resolved.
				if (m_DefaultOA is ICmObjectId)
					m_DefaultOA = (IFsFeatureSpecification)ConvertIdToObject((ICmObjectId)m_DefaultOA);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
	}
}
