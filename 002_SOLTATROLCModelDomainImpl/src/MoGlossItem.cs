/*
 * Implements a gloss-list item in the object model: an object that must have an owner and holds
 * two multilingual strings, an integer, three normalized strings and two flags. It owns one
 * feature structure and an ordered sequence of child gloss items, and refers to one other gloss
 * item. Typed properties lazily build accessors or resolve ids loaded from the data store. Their
 * setters record each real change with the unit-of-work service, keyed by the field id in the
 * property's ModelProperty attribute. The flid-keyed overrides route generic get and set requests
 * to the same fields, either through those setters or straight to the field, and pass unknown
 * flids to the base class. Loading fills fields directly from XML, serialization writes them back,
 * and the delete and reference hooks keep ownership and incoming-reference bookkeeping consistent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;
using SOLTATRO.LCModel.Infrastructure.Impl;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary>
	/// An item in a gloss list, which may own further gloss items.
	/// </summary>
	[ModelClass(5109, "IMoGlossItem")]
	internal class MoGlossItem : CmObject, IMoGlossItem
	{
		/// <summary>
		/// Stays null until the Name getter or loading creates it, so code reading the field
		/// directly can see null.
		/// </summary>
		private IMultiUnicode m_Name;
		private IMultiUnicode m_Abbreviation;
		private int m_Type;
		private string m_AfterSeparator;
		private string m_ComplexNameSeparator;
		private bool m_ComplexNameFirst;
		private bool m_Status;
		/// <summary>
		/// Holds either an ICmObjectId, as set by loading, or the live feature structure; the
		/// getter swaps the id for the object on first read.
		/// </summary>
		private object m_FeatStructFragOA;
		/// <summary>
		/// Created on first use by the getter or by loading; the vector overrides below treat null
		/// as an empty sequence without creating it.
		/// </summary>
		private ILcmOwningSequence<IMoGlossItem> m_GlossItemsOS;
		/// <summary>
		/// Like the owned field above, this may hold an unresolved id until TargetRA is read.
		/// </summary>
		private object m_TargetRA;
		private string m_EticID;

		internal MoGlossItem()
		{
		}

		internal MoGlossItem(LcmCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Objects of this class are expected to be owned; callers creating one must place it in an
		/// owning property.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "MoGlossItem"; }
		}

		public override int ClassID
		{
			get { return 5109; }
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 5109001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			// The lock makes the check-and-create step atomic, so concurrent readers share one
			// accessor instead of each building their own.
			get
			{
				lock (SyncRoot)
				{
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 5109001);
				}
				return m_Name;
			}
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 5109002, "MultiUnicodeAccessor")]
		public IMultiUnicode Abbreviation
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Abbreviation == null)
						m_Abbreviation = new MultiUnicodeAccessor(this, 5109002);
				}
				return m_Abbreviation;
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 5109003, "int")]
		public int Type
		{
			get { return m_Type; }
			// Equal values return early, so assigning the current value registers nothing with the
			// unit of work.
			set
			{
				var newValue = value;
				var oldValue = m_Type;
				if (newValue == oldValue)
					return;
				m_Type = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109003, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.Unicode, 5109004, "string")]
		public string AfterSeparator
		{
			get { return m_AfterSeparator; }
			// Normalizing to FormD before the comparison means a precomposed character and its
			// decomposed form count as the same value, so no change is registered. Null and empty
			// strings skip normalization, and since null differs from "", replacing null with ""
			// still registers a change.
			set
			{
				var newValue = value;
				if (!string.IsNullOrEmpty(newValue))
					newValue = newValue.Normalize(NormalizationForm.FormD);
				var oldValue = m_AfterSeparator;
				if (newValue == oldValue)
					return;
				m_AfterSeparator = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109004, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.Unicode, 5109005, "string")]
		public string ComplexNameSeparator
		{
			get { return m_ComplexNameSeparator; }
			set
			{
				var newValue = value;
				if (!string.IsNullOrEmpty(newValue))
					newValue = newValue.Normalize(NormalizationForm.FormD);
				var oldValue = m_ComplexNameSeparator;
				if (newValue == oldValue)
					return;
				m_ComplexNameSeparator = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109005, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.Boolean, 5109006, "bool")]
		public bool ComplexNameFirst
		{
			get { return m_ComplexNameFirst; }
			set
			{
				var newValue = value;
				var oldValue = m_ComplexNameFirst;
				if (newValue == oldValue)
					return;
				m_ComplexNameFirst = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109006, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.Boolean, 5109007, "bool")]
		public bool Status
		{
			get { return m_Status; }
			set
			{
				var newValue = value;
				var oldValue = m_Status;
				if (newValue == oldValue)
					return;
				m_Status = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109007, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.OwningAtomic, 5109008, "FsFeatStruc")]
		public IFsFeatStruc FeatStructFragOA
		{
			get
			{
				// Resolution happens under the lock so two readers cannot both convert the same
				// id.
				lock (SyncRoot)
				{
					if (m_FeatStructFragOA is ICmObjectId)
						m_FeatStructFragOA = (IFsFeatStruc)ConvertIdToObject((ICmObjectId)m_FeatStructFragOA);
				}
				return (IFsFeatStruc)m_FeatStructFragOA;
			}
			set { SetFeatStructFragOA(value, false); }
		}

		/// <summary>
		/// When forDeleteObj is true, the change is not registered with the unit of work.
		/// </summary>
		private void SetFeatStructFragOA(IFsFeatStruc val, bool forDeleteObj)
		{
			// Reading through the getter resolves a loaded id, so oldValue is a live object that
			// can be compared and later deleted.
			var oldValue = FeatStructFragOA;
			var newValue = val;
			if (newValue == oldValue)
				return;
			var oldGuid = oldValue != null ? oldValue.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (newValue == null)
			{
				m_FeatStructFragOA = null;
			}
			else
			{
				// The check runs before any field changes, so a deleted argument leaves this
				// object untouched.
				if (newValue.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newValue.Guid));
				// A brand-new object is initialized with this object as owner; an existing one is
				// moved here via SetOwner, which takes it out of its previous owning property.
				if (newValue.Hvo == LcmCache.kNewObj)
					((ICmObjectInternal)val).InitializeNewCmObject(Cache, this, 5109008, 0);
				else
					((ICmObjectInternal)val).SetOwner(this, 5109008, 0);
				newGuid = newValue.Guid;
				m_FeatStructFragOA = newValue;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109008, oldGuid, newGuid);
			// The old owned object is deleted only after the field points at the new value, so the
			// deletion sees this object no longer holding it.
			if (oldValue != null)
				((ICmObjectInternal)oldValue).DeleteObject();
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 5109009, "MoGlossItem")]
		public ILcmOwningSequence<IMoGlossItem> GlossItemsOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_GlossItemsOS == null)
						m_GlossItemsOS = new LcmOwningSequence<IMoGlossItem>(((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IMoGlossItemRepository>(), this, 5109009);
				}
				return m_GlossItemsOS;
			}
		}

		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5109010, "MoGlossItem")]
		public IMoGlossItem TargetRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_TargetRA is ICmObjectId)
						m_TargetRA = (IMoGlossItem)ConvertIdToAtomicRef((ICmObjectId)m_TargetRA);
				}
				return (IMoGlossItem)m_TargetRA;
			}
			set { SetTargetRA(value, false); }
		}

		/// <summary>
		/// Unlike the owning setter, this never changes ownership of the target; it only adjusts
		/// the incoming-reference lists of the old and new targets.
		/// </summary>
		private void SetTargetRA(IMoGlossItem val, bool forDeleteObj)
		{
			var oldValue = TargetRA;
			var newValue = val;
			if (newValue == oldValue)
				return;
			var oldGuid = oldValue != null ? oldValue.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (newValue == null)
			{
				m_TargetRA = null;
			}
			else
			{
				if (newValue.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newValue.Guid));
				// A reference must point at an object that already has an owner, so an
				// uninitialized new object is rejected here.
				if (newValue.Hvo == LcmCache.kNewObj)
					throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newValue.Guid));
				newGuid = newValue.Guid;
				m_TargetRA = newValue;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5109010, oldGuid, newGuid);
			// The old target drops this object from its incoming references and the new target
			// gains it, after the change is registered.
			if (oldValue != null)
				((ICmObjectInternal)oldValue).RemoveIncomingRef(this);
			if (newValue != null)
				((ICmObjectInternal)newValue).AddIncomingRef(this);
		}

		[ModelProperty(CellarPropertyType.Unicode, 5109011, "string")]
		public string EticID
		{
			get { return m_EticID; }
			set
			{
				var newValue = value;
				if (!string.IsNullOrEmpty(newValue))
					newValue = newValue.Normalize(NormalizationForm.FormD);
				var oldValue = m_EticID;
				if (newValue == oldValue)
					return;
				m_EticID = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109011, oldValue, newValue);
			}
		}

		/// <summary>
		/// Name, Abbreviation and GlossItems are written from their fields, which may still be null
		/// if never touched. Target and FeatStructFrag go through their getters, which resolve any
		/// loaded ids first.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteMultiFoo(writer, "Name", (MultiAccessor)m_Name);
			ReadWriteServices.WriteMultiFoo(writer, "Abbreviation", (MultiAccessor)m_Abbreviation);
			ReadWriteServices.WriteOtherValueTypeData(writer, "Type", m_Type.ToString());
			ReadWriteServices.WriteUnicodeString(writer, "AfterSeparator", m_AfterSeparator);
			ReadWriteServices.WriteUnicodeString(writer, "ComplexNameSeparator", m_ComplexNameSeparator);
			ReadWriteServices.WriteOtherValueTypeData(writer, "ComplexNameFirst", m_ComplexNameFirst.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "Status", m_Status.ToString());
			ReadWriteServices.WriteUnicodeString(writer, "EticID", m_EticID);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Target", ObjectPropertyType.Reference, TargetRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "FeatStructFrag", ObjectPropertyType.Owning, FeatStructFragOA);
			ReadWriteServices.WriteVectorProperty(writer, "GlossItems", m_GlossItemsOS);
		}

		/// <summary>
		/// Loading bypasses the setters: nothing is normalized or registered with the unit of work,
		/// and atomic properties keep ids until first read.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			var wsf = loadingServices.m_wsf;
			var uowService = loadingServices.m_uowService;

			var element = root.Element("Name");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 5109001, element, ref m_Name, wsf);
				// Each handled element is removed so that the base call at the end only sees the
				// elements this class did not consume.
				element.Remove();
			}
			element = root.Element("Abbreviation");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 5109002, element, ref m_Abbreviation, wsf);
				element.Remove();
			}
			element = root.Element("Type");
			if (element != null)
			{
				m_Type = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("AfterSeparator");
			if (element != null)
			{
				m_AfterSeparator = ReadWriteServices.LoadUnicodeString(element);
				element.Remove();
			}
			element = root.Element("ComplexNameSeparator");
			if (element != null)
			{
				m_ComplexNameSeparator = ReadWriteServices.LoadUnicodeString(element);
				element.Remove();
			}
			element = root.Element("ComplexNameFirst");
			if (element != null)
			{
				m_ComplexNameFirst = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("Status");
			if (element != null)
			{
				m_Status = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("EticID");
			if (element != null)
			{
				m_EticID = ReadWriteServices.LoadUnicodeString(element);
				element.Remove();
			}
			element = root.Element("FeatStructFrag");
			if (element != null)
			{
				// Only the objsur child is read, giving an id rather than a live object.
				m_FeatStructFragOA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			element = root.Element("Target");
			if (element != null)
			{
				m_TargetRA = ReadWriteServices.LoadAtomicObjectProperty(element.Element("objsur"), objIdFactory);
				element.Remove();
			}
			element = root.Element("GlossItems");
			if (element != null)
			{
				// The sequence is built with the loading services' unit-of-work service rather
				// than the cache's, and then filled from the element's contents.
				m_GlossItemsOS = new LcmOwningSequence<IMoGlossItem>(uowService, Cache.ServiceLocator.GetInstance<IMoGlossItemRepository>(), this, 5109009);
				((ILcmVectorInternal)m_GlossItemsOS).LoadFromDataStoreInternal(element, objIdFactory);
				element.Remove();
			}
			// The base class runs last, after this class has removed its own elements.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5109008:
					lock (SyncRoot)
					{
						// The field is checked first so an empty property yields kNullHvo;
						// otherwise the getter resolves any id and the object's Hvo is returned.
						return m_FeatStructFragOA == null ? LcmCache.kNullHvo : FeatStructFragOA.Hvo;
					}
				case 5109010:
					lock (SyncRoot)
					{
						return m_TargetRA == null ? LcmCache.kNullHvo : TargetRA.Hvo;
					}
			}
			return base.GetObjectPropertyInternal(flid);
		}

		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5109008:
					// With useAccessor the setter handles ownership, registration and incoming
					// references. Without it, only the field is written and none of that
					// bookkeeping happens.
					if (useAccessor)
					{
						FeatStructFragOA = newValue == null ? null : (IFsFeatStruc)newValue;
						return;
					}
					m_FeatStructFragOA = newValue == null ? null : (IFsFeatStruc)newValue;
					return;
				case 5109010:
					if (useAccessor)
					{
						TargetRA = newValue == null ? null : (IMoGlossItem)newValue;
						return;
					}
					m_TargetRA = newValue == null ? null : (IMoGlossItem)newValue;
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		protected override int GetVectorSizeInternal(int flid)
		{
			if (flid != 5109009)
				return base.GetVectorSizeInternal(flid);
			lock (SyncRoot)
			{
				// Reports 0 for a sequence that was never created, without creating it.
				return m_GlossItemsOS == null ? 0 : m_GlossItemsOS.Count;
			}
		}

		protected override int GetVectorItemInternal(int flid, int index)
		{
			if (flid != 5109009)
				return base.GetVectorItemInternal(flid, index);
			lock (SyncRoot)
			{
				// If the sequence was never created, kNullHvo is returned for any index; otherwise
				// an out-of-range index fails in the sequence's indexer.
				return m_GlossItemsOS == null ? LcmCache.kNullHvo : m_GlossItemsOS[index].Hvo;
			}
		}

		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			if (flid != 5109009)
				return base.GetObjIndexInternal(flid, hvo);
			lock (SyncRoot)
			{
				// Returns -1 when there is no sequence; otherwise the hvo is turned into an object
				// and its position is looked up.
				return m_GlossItemsOS == null ? -1 : m_GlossItemsOS.IndexOf((IMoGlossItem)GetObjectFromHvo(hvo));
			}
		}

		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			if (flid != 5109009)
				return base.GetVectorPropertyInternal(flid);
			lock (SyncRoot)
			{
				if (m_GlossItemsOS == null)
					return new ICmObject[0];
				return m_GlossItemsOS.Objects;
			}
		}

		protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			if (flid != 5109009)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			((ILcmVectorInternal)GlossItemsOS).ReplaceAll(newValue, useAccessor);
		}

		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			if (flid != 5109009)
			{
				base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
				return;
			}
			// Replaces numberToDelete items starting at start with thingsToAdd, e.g. start 1 and
			// numberToDelete 2 on [A,B,C,D] with [X] gives [A,X,D].
			GlossItemsOS.Replace(start, numberToDelete, thingsToAdd);
		}

		protected override int GetIntegerValueInternal(int flid)
		{
			if (flid != 5109003)
				return base.GetIntegerValueInternal(flid);
			return m_Type;
		}

		protected override void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			if (flid != 5109003)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			if (useAccessor)
			{
				Type = newValue;
				return;
			}
			// Writing the field directly skips the equality check and the unit-of-work
			// registration done by the Type setter.
			m_Type = newValue;
		}

		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5109006:
					return m_ComplexNameFirst;
				case 5109007:
					return m_Status;
			}
			return base.GetBoolPropertyInternal(flid);
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5109006:
					if (useAccessor)
					{
						ComplexNameFirst = newValue;
						return;
					}
					m_ComplexNameFirst = newValue;
					return;
				case 5109007:
					if (useAccessor)
					{
						Status = newValue;
						return;
					}
					m_Status = newValue;
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5109001:
					// The accessor properties are used rather than the fields so that a
					// multi-string is created on demand instead of returning null.
					return Name;
				case 5109002:
					return Abbreviation;
			}
			return base.GetITsMultiStringPropertyInternal(flid);
		}

		protected override string GetStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5109004:
					return m_AfterSeparator;
				case 5109005:
					return m_ComplexNameSeparator;
				case 5109011:
					return m_EticID;
			}
			return base.GetStringPropertyInternal(flid);
		}

		protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5109004:
					if (useAccessor)
					{
						AfterSeparator = newValue;
						return;
					}
					// This direct write stores the string exactly as given, without the FormD
					// normalization the setter applies.
					m_AfterSeparator = newValue;
					return;
				case 5109005:
					if (useAccessor)
					{
						ComplexNameSeparator = newValue;
						return;
					}
					m_ComplexNameSeparator = newValue;
					return;
				case 5109011:
					if (useAccessor)
					{
						EticID = newValue;
						return;
					}
					m_EticID = newValue;
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case 5109008:
					// The owned feature structure is detached without being deleted here; the
					// change is recorded as going from the removee's guid to Guid.Empty.
					m_FeatStructFragOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, 5109008, LcmCache.kDeletedObj, true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109008, removee.Guid, Guid.Empty);
					return;
				case 5109009:
					// The guid list is captured before removal so the unit of work gets both
					// states, e.g. [A,B,C] before and [A,C] after removing B.
					var oldGuids = m_GlossItemsOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IMoGlossItem>)m_GlossItemsOS).RemoveOwnee((IMoGlossItem)removee);
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 5109009, oldGuids, m_GlossItemsOS.ToGuidArray());
					return;
			}
			base.RemoveOwnee(owningFlid, removee);
		}

		/// <summary>
		/// Passing forDeleteObj true unhooks the owned structure and the reference without
		/// registering them as separate modifications. The owned feature structure is deleted, the
		/// target loses this object as an incoming reference, and the child sequence is cleared
		/// before the base class finishes the deletion.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_FeatStructFragOA != null)
			{
				SetFeatStructFragOA(null, true);
				m_FeatStructFragOA = null;
			}
			if (m_TargetRA != null)
			{
				SetTargetRA(null, true);
				m_TargetRA = null;
			}
			if (m_GlossItemsOS != null)
			{
				((ILcmClearForDelete)m_GlossItemsOS).Clear(true);
				m_GlossItemsOS = null;
			}
			base.DeleteObjectBasics();
		}

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only live objects are handled; a field still holding an unresolved id is skipped.
			if (m_FeatStructFragOA is ICmObjectInternal)
				((ICmObjectInternal)m_FeatStructFragOA).RemoveIncomingRef(this);
			if (m_TargetRA is ICmObjectInternal)
				((ICmObjectInternal)m_TargetRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Ids are resolved to objects here so that the incoming-reference bookkeeping is applied
		/// to live objects; the owned feature structure takes no incoming reference from its owner.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_FeatStructFragOA != null)
			{
				if (m_FeatStructFragOA is ICmObjectId)
					m_FeatStructFragOA = (IFsFeatStruc)ConvertIdToObject((ICmObjectId)m_FeatStructFragOA);
			}
			if (m_TargetRA != null)
			{
				if (m_TargetRA is ICmObjectId)
					m_TargetRA = (IMoGlossItem)ConvertIdToObject((ICmObjectId)m_TargetRA);
				((ICmObjectInternal)m_TargetRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// The field is compared directly; going through the setter then records the change and
			// updates incoming references.
			if (m_TargetRA == target)
			{
				TargetRA = null;
				return;
			}
			base.RemoveAReferenceCore(target);
		}

		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			if (m_TargetRA == target)
			{
				// The replacement is cast to the concrete MoGlossItem class, so a replacement of
				// any other type throws InvalidCastException, while a null replacement clears the
				// reference.
				TargetRA = (MoGlossItem)replacement;
				return;
			}
			base.ReplaceAReferenceCore(target, replacement);
		}

		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Only the Target reference is collected; the owned feature structure and the child
			// gloss items are not references and are not added.
			if (TargetRA != null)
				collector.Add(TargetRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
	}
}
