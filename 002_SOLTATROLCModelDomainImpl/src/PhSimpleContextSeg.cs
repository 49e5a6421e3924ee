using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region PhSimpleContextSeg
	[ModelClass(5087, "IPhSimpleContextSeg")]
	internal class PhSimpleContextSeg : PhSimpleContext, IPhSimpleContextSeg
	{
		#region Data members
		/// <summary>
		/// Holds either an ICmObjectId from storage or the resolved IPhPhoneme.
		/// </summary>
		private object m_FeatureStructureRA;
		#endregion // Data members

		#region Construction, Initialization, and Disposal
		/// <summary />
		internal PhSimpleContextSeg()
		{
		}

		/// <summary />
		internal PhSimpleContextSeg(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		#endregion // Construction, Initialization, and Disposal

		#region Basic Properties
		/// <summary>
		/// Implmentation of abstract method for general use.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		/// <summary>
		/// Class name accessor.
		/// </summary>
		public override string ClassName => "PhSimpleContextSeg";
		/// <summary>
		/// Class ID accessor.
		/// </summary>
		public override int ClassID => 5087;

		#endregion // Basic Properties

		#region Object Properties
		#region FeatureStructureRA
		/// <summary>
		/// Get or set FeatureStructureRA.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5087001, "PhPhoneme")]
		public IPhPhoneme FeatureStructureRA
		{
			get
			{
				lock (SyncRoot)
				{
					// The field may hold a loaded ICmObjectId; it is resolved to the phoneme on
					// first read, inside the lock.
					if (m_FeatureStructureRA is ICmObjectId)
					{
						m_FeatureStructureRA = ConvertIdToAtomicRef((ICmObjectId)m_FeatureStructureRA);
					}
				}
				return (IPhPhoneme)m_FeatureStructureRA;
			}
			set { SetFeatureStructureRA(value, false); }
		}

		/// <summary>
		/// forDeleteObj skips the unit-of-work record during deletion; the incoming-ref updates
		/// still run.
		/// </summary>
		private void SetFeatureStructureRA(IPhPhoneme val, bool forDeleteObj)
		{
			var oldObj = FeatureStructureRA;
			if (val == oldObj)
			{
				return;
			}
			var oldGuid = oldObj != null ? oldObj.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (val == null)
			{
				m_FeatureStructureRA = null;
			}
			else
			{
				// Hvo -2 means a deleted object and -1 an unowned one; both throw before the field
				// changes.
				if (val.Hvo == LcmCache.kDeletedObj)
				{
					throw new LcmObjectDeletedException($"Using deleted object: {val.Guid}.");
				}
				if (val.Hvo == LcmCache.kNewObj)
				{
					throw new LcmObjectUninitializedException($"Using unowned object in reference property: {val.Guid}.");
				}
				newGuid = val.Guid;
				m_FeatureStructureRA = val;
			}
			if (!forDeleteObj)
			{
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5087001, oldGuid, newGuid);
			}
			if (oldObj != null)
			{
				((ICmObjectInternal)oldObj).RemoveIncomingRef(this);
			}
			if (val != null)
			{
				((ICmObjectInternal)val).AddIncomingRef(this);
			}
		}
		#endregion // FeatureStructureRA
		#endregion // Object Properties

		#region Other methods

		#region ToXmlString methods
		/// <summary>
		/// Put the non-owning reference properties as XML elements
		/// </summary>
		/// <param name="writer">XmlWriter to put the elements into</param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "FeatureStructure", ObjectPropertyType.Reference, FeatureStructureRA);
		}
		#endregion // ToXmlString methods

		#region Load from stored data
		/// <summary>
		/// Load owned reference atomic properties and vector heads from XML.
		/// </summary>
		/// <remarks>Owned ATOMIC, SEQUENCE and COLLECTIONS are loaded, then removed from root, then the
		/// parent LoadFromXML is called.  That way owned properties of subclasses can remain in the file
		/// and be handled by them, whereas all owned properties defined in PhSimpleContextSeg will have been
		/// removed before calling the parent class</remarks>
		/// <param name="root">the element that the children are XML in.</param>
		/// <param name="loadingServices">info needed to restore the XML</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			// The element is removed after reading so the base class load sees only its own
			// properties.
			var elem = root.Element("FeatureStructure");
			if (elem != null)
			{
				m_FeatureStructureRA = ReadWriteServices.LoadAtomicObjectProperty(elem.Element("objsur"), objIdFactory);
				elem.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		#endregion // Load from stream

		#region Virtual methods
		#region Property accessors
		/// <summary>
		/// Get the hvo property for an atomic LCModel property.
		/// </summary>
		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5087001:
					lock (SyncRoot)
					{
						return m_FeatureStructureRA == null ? LcmCache.kNullHvo : FeatureStructureRA.Hvo;
					}
			}
			return base.GetObjectPropertyInternal(flid);
		}

		/// <summary>
		/// Set the hvo property for an atomic LCModel property.
		/// </summary>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5087001:
					// Only the accessor path records undo and updates incoming refs; the direct
					// path just sets the field.
					if (useAccessor)
					{
						FeatureStructureRA = (IPhPhoneme)newValue;
					}
					else
					{
						m_FeatureStructureRA = newValue == null ? null : (IPhPhoneme)newValue;
					}
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		#endregion // Property accessors

		#region Other virtual methods
		/// <summary>
		/// Remove reference from *this* object's outgoing references to other objects' properties to all
		/// of *this* object's incoming references (i.e. change them to null/zero).
		/// Reference properties -- change other's properties (using forDeleteObject param to bypass UOW tracking)
		/// Reference sequences/collections -- clear *this* from other's incoming references, then Delete() the sequence/col object
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			// Clears the reference without undo tracking, removing this object from the phoneme's
			// incoming refs.
			if (this.m_FeatureStructureRA != null)
			{
				SetFeatureStructureRA(null, true);
				this.m_FeatureStructureRA = null;
			}
			base.DeleteObjectBasics();
		}
		/// <summary>
		/// Clear the incoming references for objects that are referenced by this object.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// An unresolved id has no incoming-ref set to update, so only a live object is
			// handled.
			if (m_FeatureStructureRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_FeatureStructureRA).RemoveIncomingRef(this);
			}
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Restore the Incoming references for objects referenced by this object.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_FeatureStructureRA != null)
			{
				if (m_FeatureStructureRA is ICmObjectId)
				{
					// Resolves a stored id before re-adding the incoming ref on undo.
					m_FeatureStructureRA = ConvertIdToObject((ICmObjectId)m_FeatureStructureRA);
				}
				((ICmObjectInternal)m_FeatureStructureRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Override this as necessary for each ref att.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			if (this.m_FeatureStructureRA == target)
			{
				this.FeatureStructureRA = null; // use mainline so undo can do the right thing.
			}
			else
			{
				base.RemoveAReferenceCore(target);
			}
		}

		/// <summary>
		///  Remove element target from any ref att owned by this. Replace if with replacement.
		/// </summary>
		/// <param name="target">object to be replaced</param>
		/// <param name="replacement">object to replace target, or null if target should just be removed from this property.</param>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			if (ReferenceEquals(m_FeatureStructureRA, target))
			{
				// The cast needs replacement to be a PhPhoneme or null; other types throw.
				FeatureStructureRA = (PhPhoneme)replacement; // use mainline so undo can do the right thing.
			}
			else
			{
				base.ReplaceAReferenceCore(target, replacement);
			}
		}

		/// <summary>
		/// Add all objects (by guid) known to be directly referenced by this one
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			if (FeatureStructureRA != null)
			{
				collector.Add(FeatureStructureRA);
			}
			base.AddAllReferencedObjectsInternal(collector);
		}

		#endregion // Other virtual methods
		#endregion // Virtual methods
		#endregion // Other methods
	}
	#endregion PhSimpleContextSeg
}
