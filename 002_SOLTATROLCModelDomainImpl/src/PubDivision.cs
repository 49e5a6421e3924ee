/*
 * Holds one publication division as a cache object that needs an owner. It carries two HF flags, a
 * start option, a column count and two owned children: a page layout and an HF set. Each public
 * setter returns early on an unchanged value; otherwise it stores the new value and passes the old
 * and new values to the unit-of-work service. The two owned children sit in object-typed fields
 * that hold either an id read at load time or the resolved object, and their getters swap the id
 * for the object on first read under SyncRoot. Loading fills the fields from XML, writing emits
 * them again, and the flid-keyed get/set overrides let generic code reach each property by field
 * id, with or without the setters.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

using SOLTATRO.LCModel.Core;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;
using SOLTATRO.LCModel.Utils;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary />
	[ModelClass(PubDivisionTags.kClassId, "IPubDivision")]
	internal class PubDivision : CmObject, IPubDivision
	{
		#region Data members
		private bool m_DifferentFirstHF;
		private bool m_DifferentEvenHF;
		/// <summary>
		/// Stores the DivisionStartOption as its integer value; StartAt casts in both directions,
		/// and the XML load and write use this integer directly.
		/// </summary>
		private int m_StartAt;
		/// <summary>
		/// Holds null, an ICmObjectId left by LoadFromDataStoreInternal, or the resolved
		/// IPubPageLayout; code that reads the field directly must allow for all three.
		/// </summary>
		private object m_PageLayoutOA;
		/// <summary>
		/// Same three possible states as m_PageLayoutOA, here for the owned IPubHFSet.
		/// </summary>
		private object m_HFSetOA;
		private int m_NumColumns;
		#endregion // Data members

		#region Construction, initialization, and disposal

		/// <summary>
		/// Parameter-less constructor for Mock subclass.
		/// </summary>
		internal PubDivision()
			: base()
		{
		}

		/// <summary>
		/// Passes cache, hvo and guid to CmObject; the fields keep their defaults (false, 0, null)
		/// until loading or the setters fill them.
		/// </summary>
		internal PubDivision(LcmCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
		#endregion // Construction, initialization, and disposal

		#region Other methods

		/// <summary>
		/// This one is not in ICmObject to keep that interface nice and simple.
		/// It indicates whether the object ever requires ownership.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Reports kOwnerRequired, so this class is one whose objects need an owner.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		#endregion // Other methods

		#region Generated Class Members
		#region Other methods

		public override string ClassName
		{
			get { return "PubDivision"; }
		}

		public override int ClassID
		{
			get { return PubDivisionTags.kClassId; }
		}

		#endregion // Other methods
		#region Properties

		/// <summary>
		/// This entity has different HF objects on the first page
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Boolean, PubDivisionTags.kflidDifferentFirstHF, "bool")]
		public bool DifferentFirstHF
		{
			get
			{
				return m_DifferentFirstHF;
			}
			set
			{
				bool oldVal = m_DifferentFirstHF;
				bool newVal = value;
				// The equality check means writing the value already stored records nothing in the
				// unit of work; every setter in this class follows the same pattern.
				if (oldVal == newVal)
					return;
				m_DifferentFirstHF = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubDivisionTags.kflidDifferentFirstHF, oldVal, newVal);
			}
		}

		/// <summary>
		/// This entity has different HF objects on even and odd pages
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Boolean, PubDivisionTags.kflidDifferentEvenHF, "bool")]
		public bool DifferentEvenHF
		{
			get
			{
				return m_DifferentEvenHF;
			}
			set
			{
				bool oldVal = m_DifferentEvenHF;
				bool newVal = value;
				if (oldVal == newVal)
					return;
				m_DifferentEvenHF = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubDivisionTags.kflidDifferentEvenHF, oldVal, newVal);
			}
		}

		/// <summary>
		/// Page number at which to start this division
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubDivisionTags.kflidStartAt, "DivisionStartOption")]
		public DivisionStartOption StartAt
		{
			get
			{
				return (DivisionStartOption)m_StartAt;
			}
			set
			{
				// The change is recorded with int old and new values, matching how the field and
				// the XML hold the option.
				DivisionStartOption oldVal = (DivisionStartOption)m_StartAt;
				DivisionStartOption newVal = value;
				if (oldVal == newVal)
					return;
				m_StartAt = (int)newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubDivisionTags.kflidStartAt, (int)oldVal, (int)newVal);
			}
		}

		/// <summary>
		/// Layout to use for pages from this point onwards.
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.OwningAtomic, PubDivisionTags.kflidPageLayout, "PubPageLayout")]
		public IPubPageLayout PageLayoutOA
		{
			get
			{
				// The lock stops two threads from converting the same id at once; after the first
				// read the field holds the object, so later reads only cast it.
				lock (SyncRoot)
				{
					var id = m_PageLayoutOA as ICmObjectId;
					if (id != null)
						m_PageLayoutOA = (IPubPageLayout)ConvertIdToObject(id);
				}
				return (IPubPageLayout)m_PageLayoutOA;
			}
			set
			{
				// Use a C#-only method to set a reference that's really an owning atomic reference.
				SetPageLayoutOA(value, false);
			}
		}
		/// <summary>
		/// Used by the setter with forDeleteObj false and by DeleteObjectBasics with true; the true
		/// case skips the unit-of-work record but still deletes the old layout.
		/// </summary>
		private void SetPageLayoutOA(IPubPageLayout val, bool forDeleteObj)
		{
			// Reads through the getter, so a pending id is resolved before the comparison with the
			// new value.
			IPubPageLayout oldVal = PageLayoutOA;
			IPubPageLayout newVal = val;
			if (newVal == oldVal)
			{
				return;
			}
			// Guid.Empty marks an empty side of the change; for example, clearing an existing
			// layout records its guid as old and Guid.Empty as new.
			var oldGuid = (oldVal != null) ? oldVal.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (newVal == null)
			{
				m_PageLayoutOA = null;
			}
			else
			{
				// A deleted object is rejected with LcmObjectDeletedException before the field or
				// the owner changes.
				if (newVal.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(String.Format("Using deleted object: {0}.", newVal.Guid));
				// Check that the initialization code is invoked.
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					((ICmObjectInternal)newVal).InitializeNewCmObject(Cache, this, PubDivisionTags.kflidPageLayout, 0);
				}
				else
				{
					((ICmObjectInternal)newVal).SetOwner(this, PubDivisionTags.kflidPageLayout, 0);
				}
				newGuid = newVal.Guid;
				// The field is set only after the new layout has been initialized or re-owned
				// under kflidPageLayout at index 0.
				m_PageLayoutOA = newVal;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubDivisionTags.kflidPageLayout, oldGuid, newGuid);
			// The replaced layout is deleted after the new one is in place and the change is
			// recorded, so assigning a different layout discards the previous one.
			if (oldVal != null)
				((ICmObjectInternal)oldVal).DeleteObject();
		}

		/// <summary>
		/// Headers and footers on even/odd pages (if DifferentEvenHF true)
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.OwningAtomic, PubDivisionTags.kflidHFSet, "PubHFSet")]
		public IPubHFSet HFSetOA
		{
			get
			{
				lock (SyncRoot)
				{
					var id = m_HFSetOA as ICmObjectId;
					if (id != null)
						m_HFSetOA = (IPubHFSet)ConvertIdToObject(id);
				}
				return (IPubHFSet)m_HFSetOA;
			}
			set
			{
				// Use a C#-only method to set a reference that's really an owning atomic reference.
				SetHFSetOA(value, false);
			}
		}
		/// <summary>
		/// Same steps as SetPageLayoutOA, applied to the HF set and recorded under kflidHFSet.
		/// </summary>
		private void SetHFSetOA(IPubHFSet val, bool forDeleteObj)
		{
			IPubHFSet oldVal = HFSetOA;
			IPubHFSet newVal = val;
			if (newVal == oldVal)
			{
				return;
			}
			var oldGuid = (oldVal != null) ? oldVal.Guid : Guid.Empty;
			var newGuid = Guid.Empty;
			if (newVal == null)
			{
				m_HFSetOA = null;
			}
			else
			{
				if (newVal.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(String.Format("Using deleted object: {0}.", newVal.Guid));
				// Check that the initialization code is invoked.
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					((ICmObjectInternal)newVal).InitializeNewCmObject(Cache, this, PubDivisionTags.kflidHFSet, 0);
				}
				else
				{
					((ICmObjectInternal)newVal).SetOwner(this, PubDivisionTags.kflidHFSet, 0);
				}
				newGuid = newVal.Guid;
				m_HFSetOA = newVal;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubDivisionTags.kflidHFSet, oldGuid, newGuid);
			// As with the page layout, a replaced or cleared HF set is deleted last.
			if (oldVal != null)
				((ICmObjectInternal)oldVal).DeleteObject();
		}

		/// <summary>
		/// The number of columns on this page. -1 (and 0..1) both mean no change.
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubDivisionTags.kflidNumColumns, "int")]
		public int NumColumns
		{
			get
			{
				return m_NumColumns;
			}
			set
			{
				int oldVal = m_NumColumns;
				int newVal = value;
				if (oldVal == newVal)
					return;
				m_NumColumns = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubDivisionTags.kflidNumColumns, oldVal, newVal);
			}
		}
		#endregion // Properties

		#region Other methods

		/// <summary>
		/// Generate the XML for the specified object.  Call the base class to write the
		/// information for properties defined by the superclass.  Then, write the info for
		/// the properties declared by this class.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// Base properties are written first, then the value fields, then the two owned
			// objects; reading PageLayoutOA and HFSetOA here resolves any pending ids.
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteOtherValueTypeData(writer, "DifferentFirstHF", m_DifferentFirstHF.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "DifferentEvenHF", m_DifferentEvenHF.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "StartAt", m_StartAt.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "NumColumns", m_NumColumns.ToString());
			ReadWriteServices.WriteAtomicObjectProperty(writer, "PageLayout", ObjectPropertyType.Owning, PageLayoutOA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "HFSet", ObjectPropertyType.Owning, HFSetOA);
		}

		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// The id factory lets the two owned-object elements be read as ids without loading the
			// objects themselves.
			ICmObjectIdFactory coidFactory = loadingServices.m_objIdFactory;
			XElement xel;
			// read-write properties
			xel = root.Element("DifferentFirstHF");
			// A missing element leaves its field at the default; each element that is read is
			// removed so the base call sees only what remains.
			if (xel != null)
			{
				m_DifferentFirstHF = ReadWriteServices.LoadBoolean(xel);
				xel.Remove();
			}
			xel = root.Element("DifferentEvenHF");
			if (xel != null)
			{
				m_DifferentEvenHF = ReadWriteServices.LoadBoolean(xel);
				xel.Remove();
			}
			xel = root.Element("StartAt");
			if (xel != null)
			{
				m_StartAt = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("NumColumns");
			if (xel != null)
			{
				m_NumColumns = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			// read-write relationship properties
			xel = root.Element("PageLayout");
			if (xel != null)
			{
				// Stores the id from the objsur child, not the object; the getter resolves it on
				// first use.
				m_PageLayoutOA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), coidFactory);
				xel.Remove();
			}
			xel = root.Element("HFSet");
			if (xel != null)
			{
				m_HFSetOA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), coidFactory);
				xel.Remove();
			}
			// Call the base last since some computed properties will want
			// to compute themselves by inspecting the owned and referenced properties.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case PubDivisionTags.kflidPageLayout:
					lock (SyncRoot)
					{
						// A null field yields kNullHvo without touching the getter; otherwise the
						// getter resolves any pending id so its Hvo can be read.
						return m_PageLayoutOA == null ? LcmCache.kNullHvo : PageLayoutOA.Hvo;
					}
				case PubDivisionTags.kflidHFSet:
					lock (SyncRoot)
					{
						return m_HFSetOA == null ? LcmCache.kNullHvo : HFSetOA.Hvo;
					}
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case PubDivisionTags.kflidPageLayout:
						// With useAccessor the full setter runs (ownership, change record,
						// deletion of the old value); without it only the field is assigned and
						// none of those steps happen.
						if (useAccessor)
							PageLayoutOA = newValue == null ? null : (IPubPageLayout)newValue;
						else
							m_PageLayoutOA = newValue == null ? null : (IPubPageLayout)newValue;
					break;
				case PubDivisionTags.kflidHFSet:
						if (useAccessor)
							HFSetOA = newValue == null ? null : (IPubHFSet)newValue;
						else
							m_HFSetOA = newValue == null ? null : (IPubHFSet)newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		protected override int GetIntegerValueInternal(int flid)
		{
			switch (flid)
			{
				case PubDivisionTags.kflidStartAt:
					// Integer reads return the stored int, so StartAt comes back as its numeric
					// option value.
					return m_StartAt;
				case PubDivisionTags.kflidNumColumns:
					return m_NumColumns;
				default:
					return base.GetIntegerValueInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			switch (flid)
			{
				case PubDivisionTags.kflidStartAt:
						// Direct writes store the raw int with no cast check against
						// DivisionStartOption and no change record.
						if (useAccessor)
							StartAt = (DivisionStartOption)newValue;
						else
							m_StartAt = newValue;
					break;
				case PubDivisionTags.kflidNumColumns:
						if (useAccessor)
							NumColumns = newValue;
						else
							m_NumColumns = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case PubDivisionTags.kflidDifferentFirstHF:
					// Any other flid is passed to the base class, which handles properties this
					// class does not declare.
					return m_DifferentFirstHF;
				case PubDivisionTags.kflidDifferentEvenHF:
					return m_DifferentEvenHF;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case PubDivisionTags.kflidDifferentFirstHF:
						// The useAccessor branch records a change only if the flag actually flips.
						if (useAccessor)
							DifferentFirstHF = newValue;
						else
							m_DifferentFirstHF = newValue;
					break;
				case PubDivisionTags.kflidDifferentEvenHF:
						if (useAccessor)
							DifferentEvenHF = newValue;
						else
							m_DifferentEvenHF = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case PubDivisionTags.kflidPageLayout:
					// Only the slot is cleared here; removee is not deleted, then removal side
					// effects run and the change from removee's guid to Guid.Empty is recorded.
					m_PageLayoutOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, owningFlid, -2 /* unimportant */, true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, owningFlid, removee.Guid, Guid.Empty);
					break;
				case PubDivisionTags.kflidHFSet:
					m_HFSetOA = null;
					((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, owningFlid, -2 /* unimportant */, true));
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, owningFlid, removee.Guid, Guid.Empty);
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}
		/// <summary>
		/// Basic Object deletion.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			// Each owned child is deleted through its setter with forDeleteObj true, so the
			// children go with this object without new change records, and the base deletion runs
			// after both.
			if (m_PageLayoutOA != null)
			{
				SetPageLayoutOA(null, true);
				m_PageLayoutOA = null;
			}
			if (m_HFSetOA != null)
			{
				SetHFSetOA(null, true);
				m_HFSetOA = null;
			}
			base.DeleteObjectBasics();
		}

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// A pending id is not ICmObjectInternal, so the cast yields null and no incoming
			// reference is removed for that slot.
			var ownee = m_PageLayoutOA as ICmObjectInternal;
			if (ownee != null)
				ownee.RemoveIncomingRef(this);
			ownee = m_HFSetOA as ICmObjectInternal;
			if (ownee != null)
				ownee.RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_PageLayoutOA != null)
			{
				// An owned object takes no incoming reference from its owner; its id is only resolved.
				var id = m_PageLayoutOA as ICmObjectId;
				if (id != null)
					m_PageLayoutOA = (IPubPageLayout)ConvertIdToObject(id);
			}
			// Resolves a pending HF set id the same way as the page layout above, before the base
			// class restores its own references.
			if (m_HFSetOA != null)
			{
				var id = m_HFSetOA as ICmObjectId;
				if (id != null)
					m_HFSetOA = (IPubHFSet)ConvertIdToObject(id);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
		#endregion // Other methods

		#endregion // Generated Class Members
	}
}
