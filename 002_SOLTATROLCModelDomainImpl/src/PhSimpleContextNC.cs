using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region PhSimpleContextNC
	[ModelClass(5086, "IPhSimpleContextNC")]
	internal class PhSimpleContextNC : PhSimpleContext, IPhSimpleContextNC
	{
		#region Data members
		/// <summary>
		/// Typed as object because it holds either an ICmObjectId read from storage or the resolved
		/// IPhNaturalClass.
		/// </summary>
		private object m_FeatureStructureRA;
		private ILcmReferenceSequence<IPhFeatureConstraint> m_PlusConstrRS;
		private ILcmReferenceSequence<IPhFeatureConstraint> m_MinusConstrRS;
		#endregion // Data members

		#region Construction, Initialization, and Disposal
		/// <summary />
		internal PhSimpleContextNC()
		{
		}

		/// <summary />
		internal PhSimpleContextNC(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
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
		public override string ClassName => "PhSimpleContextNC";
		/// <summary>
		/// Class ID accessor.
		/// </summary>
		public override int ClassID => 5086;

		#endregion // Basic Properties

		#region Object Properties
		#region FeatureStructureRA
		/// <summary>
		/// Get or set FeatureStructureRA.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5086001, "PhNaturalClass")]
		public IPhNaturalClass FeatureStructureRA
		{
			get
			{
				lock (SyncRoot)
				{
					// The field holds an unresolved object id after loading; it is swapped for the
					// real object on first read, under the lock so two readers cannot both convert
					// it.
					if (m_FeatureStructureRA is ICmObjectId)
					{
						m_FeatureStructureRA = ConvertIdToAtomicRef((ICmObjectId)m_FeatureStructureRA);
					}
				}
				return (IPhNaturalClass)m_FeatureStructureRA;
			}
			set { SetFeatureStructureRA(value, false); }
		}

		/// <summary>
		/// Shared by the public setter and deletion; forDeleteObj skips the unit-of-work record so
		/// deleting this object does not log an undoable change to the reference.
		/// </summary>
		private void SetFeatureStructureRA(IPhNaturalClass val, bool forDeleteObj)
		{
			var oldObj = FeatureStructureRA;
			// Setting the same value is a no-op, so no undo entry is recorded and incoming refs
			// are not double counted.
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
				// An Hvo of -2 marks a deleted object and -1 an unowned one; neither may be
				// referenced, and the field is left unchanged when these throw.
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
			// The old and new guids go to the unit of work before the incoming-ref bookkeeping so
			// undo can restore the previous target.
			if (!forDeleteObj)
			{
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this, 5086001, oldGuid, newGuid);
			}
			// Back-references are moved from the old target to the new one, keeping each target's
			// incoming-ref set in step with this field.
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

		#region PlusConstrRS and friends
		/// <summary>
		/// Get PlusConstrRS
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceSequence, 5086002, "PhFeatureConstraint")]
		public ILcmReferenceSequence<IPhFeatureConstraint> PlusConstrRS
		{
			get
			{
				lock (SyncRoot)
				{
					// The sequence is built lazily on first access; a null field means the
					// property is empty, which the vector accessors below rely on.
					if (m_PlusConstrRS == null)
					{
						m_PlusConstrRS = new LcmReferenceSequence<IPhFeatureConstraint>(((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService, m_cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086002);
					}
				}
				return m_PlusConstrRS;
			}
		}
		#endregion // PlusConstrRS and friends

		#region MinusConstrRS and friends
		/// <summary>
		/// Get MinusConstrRS
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceSequence, 5086003, "PhFeatureConstraint")]
		public ILcmReferenceSequence<IPhFeatureConstraint> MinusConstrRS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_MinusConstrRS == null)
					{
						m_MinusConstrRS = new LcmReferenceSequence<IPhFeatureConstraint>(((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService, m_cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086003);
					}
				}
				return m_MinusConstrRS;
			}
		}
		#endregion // MinusConstrRS and friends
		#endregion // Object Properties

		#region Other methods

		#region ToXmlString methods
		/// <summary>
		/// Put the reference properties as XML elements
		/// </summary>
		/// <param name="writer">XmlWriter to put the elements into</param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "FeatureStructure", ObjectPropertyType.Reference, FeatureStructureRA);
			// The raw fields are written, not the properties, so a sequence never accessed is not
			// created just to be saved.
			ReadWriteServices.WriteVectorProperty(writer, "PlusConstr", m_PlusConstrRS);
			ReadWriteServices.WriteVectorProperty(writer, "MinusConstr", m_MinusConstrRS);
		}
		#endregion // ToXmlString methods

		#region Load from stored data
		/// <summary>
		/// Load owned reference atomic properties and vector heads from XML.
		/// </summary>
		/// <remarks>Owned ATOMIC, SEQUENCE and COLLECTIONS are loaded, then removed from root, then the
		/// parent LoadFromXML is called.  That way owned properties of subclasses can remain in the file
		/// and be handled by them, whereas all owned properties defined in PhSimpleContextNC will have been
		/// removed before calling the parent class</remarks>
		/// <param name="root">the element that the children are XML in.</param>
		/// <param name="loadingServices">info needed to restore the XML</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			var uowService = loadingServices.m_uowService;
			// Each element is removed after being read so the base class only sees elements it
			// owns; the base load must run last.
			var elem = root.Element("FeatureStructure");
			if (elem != null)
			{
				// Stores only the object id; resolution is deferred to the first read of
				// FeatureStructureRA.
				m_FeatureStructureRA = ReadWriteServices.LoadAtomicObjectProperty(elem.Element("objsur"), objIdFactory);
				elem.Remove();
			}
			elem = root.Element("PlusConstr");
			if (elem != null)
			{
				m_PlusConstrRS = new LcmReferenceSequence<IPhFeatureConstraint>(uowService, Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086002);
				((ILcmVectorInternal)PlusConstrRS).LoadFromDataStoreInternal(elem, objIdFactory);
				elem.Remove();
			}
			elem = root.Element("MinusConstr");
			if (elem != null)
			{
				m_MinusConstrRS = new LcmReferenceSequence<IPhFeatureConstraint>(uowService, Cache.ServiceLocator.GetInstance<IPhFeatureConstraintRepository>(), this, 5086003);
				((ILcmVectorInternal)MinusConstrRS).LoadFromDataStoreInternal(elem, objIdFactory);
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
				case 5086001:
					lock (SyncRoot)
					{
						// The null test uses the raw field so an empty reference does not trigger
						// id resolution; a non-null field is resolved through the getter.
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
				case 5086001:
					// With useAccessor the change goes through the setter and is tracked for undo;
					// otherwise the field is set directly with no tracking or incoming-ref update.
					if (useAccessor)
					{
						FeatureStructureRA = (IPhNaturalClass)newValue;
					}
					else
					{
						m_FeatureStructureRA = newValue == null ? null : (IPhNaturalClass)newValue;
					}
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary>
		/// Get an LCModel vector property's length
		/// </summary>
		/// <param name="flid">field ID</param>
		/// <returns>length of the vector</returns>
		protected override int GetVectorSizeInternal(int flid)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// A sequence never created counts as empty rather than being built just to
						// report zero.
						return m_PlusConstrRS == null ? 0 : m_PlusConstrRS.Count;
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS == null ? 0 : m_MinusConstrRS.Count;
					}
			}
			return base.GetVectorSizeInternal(flid);
		}

		/// <summary>
		/// Get an LCModel vector item property.
		/// </summary>
		/// <param name="flid">field ID</param>
		/// <param name="index">index</param>
		/// <returns>hvo</returns>
		protected override int GetVectorItemInternal(int flid, int index)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// With no sequence any index yields the null hvo instead of failing on an
						// empty list.
						return m_PlusConstrRS == null ? LcmCache.kNullHvo : m_PlusConstrRS[index].Hvo;
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS == null ? LcmCache.kNullHvo : m_MinusConstrRS[index].Hvo;
					}
			}
			return base.GetVectorItemInternal(flid, index);
		}

		/// <summary>
		/// Gets the index of an object in an LCModel vector property.
		/// </summary>
		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						// Returns -1 when the sequence has not been created, as IndexOf does for a
						// missing item.
						return m_PlusConstrRS?.IndexOf((IPhFeatureConstraint)GetObjectFromHvo(hvo)) ?? -1;
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS?.IndexOf((IPhFeatureConstraint)GetObjectFromHvo(hvo)) ?? -1;
					}
			}
			return base.GetObjIndexInternal(flid, hvo);
		}
		/// <summary>
		/// Get the objects of an LCModel vector property.
		/// </summary>
		/// <param name="flid">field ID</param>
		/// <returns>enumerator</returns>
		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5086002:
					lock (SyncRoot)
					{
						return m_PlusConstrRS?.Objects ?? new ICmObject[0];
					}
				case 5086003:
					lock (SyncRoot)
					{
						return m_MinusConstrRS?.Objects ?? new ICmObject[0];
					}
			}
			return base.GetVectorPropertyInternal(flid);
		}
		/// <summary>
		/// Set an LCModel vector property.
		/// </summary>
		protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5086002:
					((ILcmVectorInternal)PlusConstrRS).ReplaceAll(newValue, useAccessor);
					return;
				case 5086003:
					((ILcmVectorInternal)MinusConstrRS).ReplaceAll(newValue, useAccessor);
					return;
			}
			base.SetPropertyInternal(flid, newValue, useAccessor);
		}

		/// <summary>
		/// Replace one or more objects in an LCModel vector.
		/// </summary>
		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			switch (flid)
			{
				case 5086002:
					PlusConstrRS.Replace(start, numberToDelete, thingsToAdd);
					return;
				case 5086003:
					MinusConstrRS.Replace(start, numberToDelete, thingsToAdd);
					return;
			}
			base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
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
			// Deletion clears each outgoing reference without undo tracking, then drops the field
			// so nothing points at the deleted targets.
			if (this.m_FeatureStructureRA != null)
			{
				SetFeatureStructureRA(null, true);
				this.m_FeatureStructureRA = null;
			}
			if (m_PlusConstrRS != null)
			{
				((ILcmClearForDelete)m_PlusConstrRS).Clear(true);
				m_PlusConstrRS = null;
			}
			if (m_MinusConstrRS != null)
			{
				((ILcmClearForDelete)m_MinusConstrRS).Clear(true);
				m_MinusConstrRS = null;
			}
			base.DeleteObjectBasics();
		}
		/// <summary>
		/// Clear the incoming references for objects that are referenced by this object.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only a resolved object has incoming refs to remove; an unresolved id is skipped.
			if (m_FeatureStructureRA is ICmObjectInternal)
			{
				((ICmObjectInternal)m_FeatureStructureRA).RemoveIncomingRef(this);
			}
			if (m_PlusConstrRS != null)
			{
				((IVector)m_PlusConstrRS).ClearForUndo();
			}
			if (m_MinusConstrRS != null)
			{
				((IVector)m_MinusConstrRS).ClearForUndo();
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
				// An id left from loading is resolved before the incoming ref is added back.
				if (m_FeatureStructureRA is ICmObjectId)
				{
					m_FeatureStructureRA = ConvertIdToObject((ICmObjectId)m_FeatureStructureRA);
				}
				((ICmObjectInternal)m_FeatureStructureRA).AddIncomingRef(this);
			}
			if (m_PlusConstrRS != null)
			{
				((IVector)m_PlusConstrRS).RestoreAfterUndo();
			}
			if (m_MinusConstrRS != null)
			{
				((IVector)m_MinusConstrRS).RestoreAfterUndo();
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Override this as necessary for each ref att.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// Goes through the property setter so the removal is recorded for undo.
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
				// The cast requires replacement to be a PhNaturalClass or null; any other type
				// throws.
				FeatureStructureRA = (PhNaturalClass)replacement; // use mainline so undo can do the right thing.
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
			// The getters are used, so this creates empty sequences if none exist yet.
			collector.AddRange(PlusConstrRS);
			collector.AddRange(MinusConstrRS);
			base.AddAllReferencedObjectsInternal(collector);
		}

		#endregion // Other virtual methods
		#endregion // Virtual methods
		#endregion // Other methods
	}
	#endregion PhSimpleContextNC
}
