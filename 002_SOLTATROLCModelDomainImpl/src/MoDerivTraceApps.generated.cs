/*
 * Defines three kinds of model object that derive from MoDerivTrace: an affix-slot application, an
 * inflectional-template application and a phonological-rule application. Each object holds atomic
 * references to other model objects, and the templated one also owns an ordered list of slot
 * applications. A reference field holds either an ICmObjectId read from the data store or the
 * object itself, and the first read of the property converts the id to the object under a lock.
 * Each reference setter rejects deleted or unowned targets, records the old and new Guids with the
 * unit-of-work service, and moves this object's incoming-reference entry from the old target to
 * the new one. Loading reads and removes this class's XML elements before handing the rest to the
 * base class, writing does the base class first, and deletion clears references without recording
 * a change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using SOLTATRO.Xml;
using SOLTATRO.Extensions;
using SOLTATRO.Reporting;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.WritingSystems;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using SOLTATRO.LCModel.Core.WritingSystems;
using SOLTATRO.LCModel.DomainServices;
using SOLTATRO.LCModel.Infrastructure;
using SOLTATRO.LCModel.Infrastructure.Impl;
using SOLTATRO.LCModel.DomainImpl;
using SOLTATRO.LCModel;
using SOLTATRO.LCModel.Core.Scripture;
using SOLTATRO.LCModel.Utils;

namespace SOLTATRO.LCModel.DomainImpl
{
#region MoInflAffixSlotApp
	/// <summary>
	/// A derivation-trace record with three atomic references: the slot, the affix form and the
	/// inflectional affix MSA. Their field ids 5075001 to 5075003 are the keys used by every flid
	/// switch in this class.
	/// </summary>
	[ModelClass(5075, "IMoInflAffixSlotApp")]
	internal class MoInflAffixSlotApp : MoDerivTrace, IMoInflAffixSlotApp, IMoDerivTrace
	{
		/// <summary>
		/// Typed as object so it can hold either an ICmObjectId read from the store or the resolved
		/// IMoInflAffixSlot; null means no reference.
		/// </summary>
		private object m_SlotRA;
		/// <summary>
		/// Same id-or-object storage as m_SlotRA, for the affix form reference.
		/// </summary>
		private object m_AffixFormRA;
		/// <summary>
		/// Same id-or-object storage as m_SlotRA, for the inflectional affix MSA reference.
		/// </summary>
		private object m_AffixMsaRA;
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="MoInflAffixSlotApp"/> class.
		/// </summary>
		internal MoInflAffixSlotApp()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MoInflAffixSlotApp"/> class.
		/// </summary>
		internal MoInflAffixSlotApp(LcmCache cache, int hvo, System.Guid guid)
			: base(cache, hvo, guid)
		{
		}

		#endregion // Constructor

		#region Other methods
		/// <summary>
		/// Declares that an instance of this class must have an owner.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;
		/// <summary>
		/// Name of the silly thing in string representation
		/// </summary>
		public override string ClassName
		{
			get
			{
				// Must match the name given in the ModelClass attribute above.
				return "MoInflAffixSlotApp";
			}
		}

		/// <summary>
		/// The class ID
		/// </summary>
		public override int ClassID
		{
			// Matches the ModelClass attribute; the flids of this class are this number followed
			// by three digits, e.g. 5075001.
			get { return 5075; }
		}

		#endregion Other methods

		#region Properties
#pragma warning disable 109, 114
		/// <summary>
		/// new position, could be the expanded bundle or a referenced bundle. If this property is null, all other properties should be null, too.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5075001, "MoInflAffixSlot")]
		public new IMoInflAffixSlot SlotRA
		{
			get
			{
				lock (SyncRoot)
				{
					// On the first read after loading, the stored id is replaced by the object it
					// names, so later reads skip the conversion; the lock keeps two threads from
					// converting the same field at once.
					if (m_SlotRA is ICmObjectId)
					{
						m_SlotRA = (IMoInflAffixSlot)ConvertIdToAtomicRef((ICmObjectId)m_SlotRA);
					}
				}
				// The cast succeeds for null and for a field that has already been resolved, which
				// is all this line can see after the block above.
				return (IMoInflAffixSlot)m_SlotRA;
			}
			set
			{
				// Passes false so that the change is recorded with the unit-of-work service; only
				// deletion passes true.
				SetSlotRA(value, false);
			}
		}


		/// <summary>
		/// Shared by the property setter and by DeleteObjectBasics, in this order: compare,
		/// validate, store, optionally record the change, then update incoming references on the
		/// old and new targets.
		/// </summary>
		private void SetSlotRA(IMoInflAffixSlot val, bool forDeleteObj)
		{
			// Reads through the property rather than the field, so an unresolved id is turned into
			// an object before being compared and before its incoming reference is removed.
			IMoInflAffixSlot origVal = this.SlotRA;
			IMoInflAffixSlot newVal = val;
			// Reference comparison: assigning the object already held, or null when already null,
			// changes nothing and records nothing.
			if (newVal == origVal)
				return;
			// A missing value on either side is recorded as Guid.Empty in the change record.
			System.Guid origGuid = origVal == null ? System.Guid.Empty : origVal.Guid;
			System.Guid newGuid = System.Guid.Empty;
			if (newVal == null)
			{
				m_SlotRA = null;
			}
			else
			{
				// Both checks throw before the field is written, so a rejected assignment leaves
				// the old reference and its incoming-reference entry in place.
				if (newVal.Hvo == LcmCache.kDeletedObj)
				{
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newVal.Guid));
				}
				// An object whose Hvo is still kNewObj has not been given an owner yet, so it
				// cannot be referenced.
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newVal.Guid));
				}
				newGuid = newVal.Guid;
				m_SlotRA = newVal;
			}
			// During deletion the change is not registered here; the field is still cleared and
			// the incoming references are still updated below.
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this,
					5075001, origGuid, newGuid);
			// Keeps the targets' back-pointers in step with the field: the old target drops this
			// object as a referrer and the new target gains it. If an exception is thrown above,
			// this step is never reached.
			if (origVal != null)
				((ICmObjectInternal)origVal).RemoveIncomingRef(this);
			if (newVal != null)
				((ICmObjectInternal)newVal).AddIncomingRef(this);
		}

		/// <summary>
		/// allomorph which can appear at this position, or null for all affixes associated with the MSA
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5075002, "MoAffixForm")]
		public new IMoAffixForm AffixFormRA
		{
			// Resolves a stored id on first read, as SlotRA does.
			get
			{
				lock (SyncRoot)
				{
					if (m_AffixFormRA is ICmObjectId)
					{
						m_AffixFormRA = (IMoAffixForm)ConvertIdToAtomicRef((ICmObjectId)m_AffixFormRA);
					}
				}
				return (IMoAffixForm)m_AffixFormRA;
			}
			set
			{
				SetAffixFormRA(value, false);
			}
		}


		/// <summary>
		/// Same steps as SetSlotRA, with the change recorded under field id 5075002.
		/// </summary>
		private void SetAffixFormRA(IMoAffixForm val, bool forDeleteObj)
		{
			IMoAffixForm origVal = this.AffixFormRA;
			IMoAffixForm newVal = val;
			if (newVal == origVal)
				return;
			System.Guid origGuid = origVal == null ? System.Guid.Empty : origVal.Guid;
			System.Guid newGuid = System.Guid.Empty;
			if (newVal == null)
			{
				m_AffixFormRA = null;
			}
			else
			{
				// Rejects deleted and unowned targets before anything is changed, as in SetSlotRA.
				if (newVal.Hvo == LcmCache.kDeletedObj)
				{
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newVal.Guid));
				}
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newVal.Guid));
				}
				newGuid = newVal.Guid;
				m_AffixFormRA = newVal;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this,
					5075002, origGuid, newGuid);
			if (origVal != null)
				((ICmObjectInternal)origVal).RemoveIncomingRef(this);
			if (newVal != null)
				((ICmObjectInternal)newVal).AddIncomingRef(this);
		}

		/// <summary>
		/// null, or the inflection features which can appear at that position. (Used if the affix form is truly inflectional, not derivational.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5075003, "MoInflAffMsa")]
		public new IMoInflAffMsa AffixMsaRA
		{
			// Resolves a stored id on first read, as SlotRA does.
			get
			{
				lock (SyncRoot)
				{
					if (m_AffixMsaRA is ICmObjectId)
					{
						m_AffixMsaRA = (IMoInflAffMsa)ConvertIdToAtomicRef((ICmObjectId)m_AffixMsaRA);
					}
				}
				return (IMoInflAffMsa)m_AffixMsaRA;
			}
			set
			{
				SetAffixMsaRA(value, false);
			}
		}


		/// <summary>
		/// Same steps as SetSlotRA, with the change recorded under field id 5075003.
		/// </summary>
		private void SetAffixMsaRA(IMoInflAffMsa val, bool forDeleteObj)
		{
			IMoInflAffMsa origVal = this.AffixMsaRA;
			IMoInflAffMsa newVal = val;
			if (newVal == origVal)
				return;
			System.Guid origGuid = origVal == null ? System.Guid.Empty : origVal.Guid;
			System.Guid newGuid = System.Guid.Empty;
			if (newVal == null)
			{
				m_AffixMsaRA = null;
			}
			else
			{
				if (newVal.Hvo == LcmCache.kDeletedObj)
				{
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newVal.Guid));
				}
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newVal.Guid));
				}
				newGuid = newVal.Guid;
				m_AffixMsaRA = newVal;
			}
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this,
					5075003, origGuid, newGuid);
			if (origVal != null)
				((ICmObjectInternal)origVal).RemoveIncomingRef(this);
			if (newVal != null)
				((ICmObjectInternal)newVal).AddIncomingRef(this);
		}
#pragma warning restore 109, 114
		#endregion // Properties

		#region DataMethods
		/// <summary>
		/// Write the class data as XML.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// The base class writes its elements first, so this class's Slot, AffixForm and
			// AffixMsa elements follow them in that order.
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Slot", SOLTATRO.LCModel.Infrastructure.ObjectPropertyType.Reference, this.SlotRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "AffixForm", SOLTATRO.LCModel.Infrastructure.ObjectPropertyType.Reference, this.AffixFormRA);
			ReadWriteServices.WriteAtomicObjectProperty(writer, "AffixMsa", SOLTATRO.LCModel.Infrastructure.ObjectPropertyType.Reference, this.AffixMsaRA);
		}

		/// <summary>
		/// populate the fields of this object from the data in the XElement.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="loadingServices">The loading services.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// Reads this class's elements and removes each one before calling the base class, so
			// the base class only sees the elements that are left. A missing element leaves its
			// field unchanged.
			XElement xel;
			ICmObjectIdFactory idFactory = loadingServices.m_objIdFactory;
			xel = root.Element("Slot");
			if (xel != null)
			{
				// The value kept here may be an ICmObjectId; the property getter converts it to an
				// object on first use, so loading does not look up the target.
				m_SlotRA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), idFactory);
				xel.Remove();
			}
			xel = root.Element("AffixForm");
			if (xel != null)
			{
				m_AffixFormRA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), idFactory);
				xel.Remove();
			}
			xel = root.Element("AffixMsa");
			if (xel != null)
			{
				m_AffixMsaRA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), idFactory);
				xel.Remove();
			}
			// Called last so that the elements removed above are no longer in root when the base
			// class reads it.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		// GetObjectPropertyInternal

		protected override int GetObjectPropertyInternal(int flid)
		{
			// Returns the Hvo of the referenced object, or kNullHvo when the field is null.
			// Reading through the property also resolves a stored id; unknown flids go to the base
			// class.
			switch (flid)
			{
				case 5075001:
					// The null test on the raw field and the read through the property happen
					// under one lock.
					lock (SyncRoot)
						return m_SlotRA == null ? LcmCache.kNullHvo : SlotRA.Hvo;
				case 5075002:
					lock (SyncRoot)
						return m_AffixFormRA == null ? LcmCache.kNullHvo : AffixFormRA.Hvo;
				case 5075003:
					lock (SyncRoot)
						return m_AffixMsaRA == null ? LcmCache.kNullHvo : AffixMsaRA.Hvo;
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}
		#endregion // DataMethods

		#region SetMethods

		/// <summary>
		/// Set an object property
		/// </summary>
		/// <param name="flid">The field id.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="useAccessor">Use the property accessor if true; otherwise use attachment methods directly.</param>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5075001:
					{
						// True goes through the property setter, which validates, records the
						// change and updates incoming references. False writes the field directly
						// and does none of these.
						if (useAccessor)
						{
							this.SlotRA = (newValue == null) ? null : (IMoInflAffixSlot)newValue;
						}
						else
						{
							// A direct write leaves the old and new targets' incoming-reference
							// lists unchanged.
							m_SlotRA = (newValue == null) ? null : (IMoInflAffixSlot)newValue;
						}
						break;
					}
				case 5075002:
					{
						if (useAccessor)
						{
							// Same accessor-or-direct choice as for the slot, here for the affix
							// form.
							this.AffixFormRA = (newValue == null) ? null : (IMoAffixForm)newValue;
						}
						else
						{
							m_AffixFormRA = (newValue == null) ? null : (IMoAffixForm)newValue;
						}
						break;
					}
				case 5075003:
					{
						if (useAccessor)
						{
							// Same accessor-or-direct choice as for the slot, here for the
							// inflectional affix MSA.
							this.AffixMsaRA = (newValue == null) ? null : (IMoInflAffMsa)newValue;
						}
						else
						{
							m_AffixMsaRA = (newValue == null) ? null : (IMoInflAffMsa)newValue;
						}
						break;
					}
				default:
					// Flids that are not this class's go to the base class, which may own them.
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		#region DeleteMethods
		/// <summary>
		/// Each set reference is cleared with forDeleteObj true, so the target drops its incoming
		/// reference but no modification is recorded. The base class's cleanup runs afterwards.
		/// </summary>
		protected override void DeleteObjectBasics()
		{
			if (m_SlotRA != null)
			{
				// Calls the property getter, which may first resolve a stored id so that the right
				// target loses its incoming reference.
				this.SetSlotRA(null, true);
				// The setter has already set the field to null; this assignment repeats that.
				m_SlotRA = null;
			}
			if (m_AffixFormRA != null)
			{
				this.SetAffixFormRA(null, true);
				m_AffixFormRA = null;
			}
			if (m_AffixMsaRA != null)
			{
				this.SetAffixMsaRA(null, true);
				m_AffixMsaRA = null;
			}
			base.DeleteObjectBasics();
		}

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only a field that holds a resolved object is touched; a field still holding an id is
			// skipped. The fields themselves are kept, so the matching Restore call can add the
			// entries back.
			if (m_SlotRA is ICmObjectInternal)
				((ICmObjectInternal)m_SlotRA).RemoveIncomingRef(this);
			if (m_AffixFormRA is ICmObjectInternal)
				((ICmObjectInternal)m_AffixFormRA).RemoveIncomingRef(this);
			if (m_AffixMsaRA is ICmObjectInternal)
				((ICmObjectInternal)m_AffixMsaRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			// The counterpart of ClearIncomingRefsOnOutgoingRefsInternal: it resolves any stored
			// id with ConvertIdToObject, then registers this object as a referrer of each non-null
			// target.
			if (m_SlotRA != null)
			{
				if (m_SlotRA is ICmObjectId)
					m_SlotRA = (IMoInflAffixSlot)ConvertIdToObject((ICmObjectId)m_SlotRA);
				((ICmObjectInternal)m_SlotRA).AddIncomingRef(this);
			}
			if (m_AffixFormRA != null)
			{
				if (m_AffixFormRA is ICmObjectId)
					m_AffixFormRA = (IMoAffixForm)ConvertIdToObject((ICmObjectId)m_AffixFormRA);
				((ICmObjectInternal)m_AffixFormRA).AddIncomingRef(this);
			}
			if (m_AffixMsaRA != null)
			{
				if (m_AffixMsaRA is ICmObjectId)
					m_AffixMsaRA = (IMoInflAffMsa)ConvertIdToObject((ICmObjectId)m_AffixMsaRA);
				((ICmObjectInternal)m_AffixMsaRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Clears the first field that refers to target, through the setter so the change is
		/// recorded. The else-if chain clears at most one field per call; if no field matches, the
		/// base class is asked.
		/// </summary>
		internal override void RemoveAReferenceCore(ICmObject target)
		{
			if (m_SlotRA == target)
				this.SlotRA = null;
			else if (m_AffixFormRA == target)
				this.AffixFormRA = null;
			else if (m_AffixMsaRA == target)
				this.AffixMsaRA = null;
			else
				base.RemoveAReferenceCore(target);
		}
		/// <summary>
		/// Points the first field that refers to target at replacement, through the setter. The
		/// cast to the concrete class throws InvalidCastException for a replacement of the wrong
		/// type; a null replacement clears the field.
		/// </summary>
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			if (m_SlotRA == target)
				this.SlotRA = (MoInflAffixSlot)replacement;
			else if (m_AffixFormRA == target)
				this.AffixFormRA = (MoAffixForm)replacement;
			else if (m_AffixMsaRA == target)
				this.AffixMsaRA = (MoInflAffMsa)replacement;
			else
				base.ReplaceAReferenceCore(target, replacement);
		}
		/// <summary>
		/// Adds directly referenced objects to collector... caller guarantees it is not null.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Uses the properties, so stored ids are resolved before being added. Null references
			// are skipped, and the base class's references are appended after these three.
			if (SlotRA != null)
				collector.Add(SlotRA);
			if (AffixFormRA != null)
				collector.Add(AffixFormRA);
			if (AffixMsaRA != null)
				collector.Add(AffixMsaRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion // DeleteMethods
		#endregion // SetMethods
	}
#endregion // Class MoInflAffixSlotApp

#region MoInflTemplateApp
	/// <summary>
	/// A derivation-trace record with a template reference (5076001) and an owned, ordered sequence
	/// of slot applications (5076002).
	/// </summary>
	[ModelClass(5076, "IMoInflTemplateApp")]
	internal class MoInflTemplateApp : MoDerivTrace, IMoInflTemplateApp, IMoDerivTrace
	{
		/// <summary>
		/// Holds either an ICmObjectId from the store or the resolved template, like the reference
		/// fields of MoInflAffixSlotApp.
		/// </summary>
		private object m_TemplateRA;
		/// <summary>
		/// Null until the SlotAppsOS getter or loading a SlotApps element creates it. The vector
		/// methods below test for null so that they do not create it.
		/// </summary>
		private ILcmOwningSequence<IMoInflAffixSlotApp> m_SlotAppsOS;
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="MoInflTemplateApp"/> class.
		/// </summary>
		internal MoInflTemplateApp()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MoInflTemplateApp"/> class.
		/// </summary>
		internal MoInflTemplateApp(LcmCache cache, int hvo, System.Guid guid)
			: base(cache, hvo, guid)
		{
		}

		#endregion // Constructor

		#region Other methods
		/// <summary>
		/// Declares that an instance of this class must have an owner.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;
		/// <summary>
		/// Name of the silly thing in string representation
		/// </summary>
		public override string ClassName
		{
			get
			{
				return "MoInflTemplateApp";
			}
		}

		/// <summary>
		/// The class ID
		/// </summary>
		public override int ClassID
		{
			// Matches the ModelClass attribute and the leading digits of this class's flids.
			get { return 5076; }
		}

		#endregion Other methods

		#region Properties
#pragma warning disable 109, 114
		/// <summary>
		/// Template used in this template application
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5076001, "MoInflAffixTemplate")]
		public new IMoInflAffixTemplate TemplateRA
		{
			get
			{
				lock (SyncRoot)
				{
					// Converts a stored id to the template on first read, under the lock.
					if (m_TemplateRA is ICmObjectId)
					{
						m_TemplateRA = (IMoInflAffixTemplate)ConvertIdToAtomicRef((ICmObjectId)m_TemplateRA);
					}
				}
				return (IMoInflAffixTemplate)m_TemplateRA;
			}
			set
			{
				SetTemplateRA(value, false);
			}
		}


		/// <summary>
		/// Same compare, validate, store, record and incoming-reference steps as SetSlotRA, with
		/// the change recorded under field id 5076001.
		/// </summary>
		private void SetTemplateRA(IMoInflAffixTemplate val, bool forDeleteObj)
		{
			IMoInflAffixTemplate origVal = this.TemplateRA;
			IMoInflAffixTemplate newVal = val;
			if (newVal == origVal)
				return;
			System.Guid origGuid = origVal == null ? System.Guid.Empty : origVal.Guid;
			System.Guid newGuid = System.Guid.Empty;
			if (newVal == null)
			{
				m_TemplateRA = null;
			}
			else
			{
				// Rejects deleted and unowned targets before the field is changed.
				if (newVal.Hvo == LcmCache.kDeletedObj)
				{
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newVal.Guid));
				}
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newVal.Guid));
				}
				newGuid = newVal.Guid;
				m_TemplateRA = newVal;
			}
			// Skipped only when called from DeleteObjectBasics.
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this,
					5076001, origGuid, newGuid);
			if (origVal != null)
				((ICmObjectInternal)origVal).RemoveIncomingRef(this);
			if (newVal != null)
				((ICmObjectInternal)newVal).AddIncomingRef(this);
		}

		/// <summary>
		/// Morpheme positions in this template application
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningSequence, 5076002, "MoInflAffixSlotApp")]
		public new ILcmOwningSequence<IMoInflAffixSlotApp> SlotAppsOS
		{
			get
			{
				lock (SyncRoot)
				{
					// Created on first read, so an object whose sequence was never loaded or read
					// gets an empty one here. It is bound to this object as owner and to field id
					// 5076002.
					if (m_SlotAppsOS == null)
					{
						m_SlotAppsOS = new LcmOwningSequence<IMoInflAffixSlotApp>(((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService, Cache.ServiceLocator.GetInstance<IMoInflAffixSlotAppRepository>(), this, 5076002);
					}
				}
				return m_SlotAppsOS;
			}
		}
#pragma warning restore 109, 114
		#endregion // Properties

		#region DataMethods
		/// <summary>
		/// Write the class data as XML.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// The template is written before the slot applications.
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Template", SOLTATRO.LCModel.Infrastructure.ObjectPropertyType.Reference, this.TemplateRA);
			// Uses the field rather than the property, so writing does not create an empty
			// sequence.
			ReadWriteServices.WriteVectorProperty(writer, "SlotApps", this.m_SlotAppsOS);
		}

		/// <summary>
		/// populate the fields of this object from the data in the XElement.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="loadingServices">The loading services.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			XElement xel;
			ICmObjectIdFactory idFactory = loadingServices.m_objIdFactory;
			// The sequence built below uses the loading services' unit-of-work service rather than
			// the cache's service locator, which the property getter uses.
			IUnitOfWorkService uowService = loadingServices.m_uowService;
			xel = root.Element("Template");
			if (xel != null)
			{
				m_TemplateRA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), idFactory);
				xel.Remove();
			}
			xel = root.Element("SlotApps");
			if (xel != null)
			{
				// The sequence is created only when a SlotApps element is present; otherwise the
				// field stays null until it is first read.
				m_SlotAppsOS = new LcmOwningSequence<IMoInflAffixSlotApp>(uowService, Cache.ServiceLocator.GetInstance<IMoInflAffixSlotAppRepository>(), this, 5076002);
				((ILcmVectorInternal)m_SlotAppsOS).LoadFromDataStoreInternal(xel, idFactory);
				// Removed before the base class runs, so the base class does not see it.
				xel.Remove();
			}
			// Called after this class's elements have been taken out of root.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		// GetObjectPropertyInternal

		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5076001:
					// kNullHvo when no template is set; reading through the property resolves a
					// stored id.
					lock (SyncRoot)
						return m_TemplateRA == null ? LcmCache.kNullHvo : TemplateRA.Hvo;
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set an object property
		/// </summary>
		/// <param name="flid">The field id.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="useAccessor">Use the property accessor if true; otherwise use attachment methods directly.</param>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5076001:
					{
						// True goes through the validating, recording setter; false writes the
						// field with no checks and no incoming-reference update.
						if (useAccessor)
						{
							this.TemplateRA = (newValue == null) ? null : (IMoInflAffixTemplate)newValue;
						}
						else
						{
							m_TemplateRA = (newValue == null) ? null : (IMoInflAffixTemplate)newValue;
						}
						break;
					}
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Get the size of vector property.
		/// </summary>
		/// <param name="flid">The field ID.</param>
		/// <returns>The size of the vector.</returns>
		protected override int GetVectorSizeInternal(int flid)
		{
			switch (flid)
			{
				case 5076002:
					// Reports 0 for a sequence that has not been created, without creating it.
					lock (SyncRoot)
						return m_SlotAppsOS == null ? 0 : m_SlotAppsOS.Count;
				default:
					return base.GetVectorSizeInternal(flid);
			}
		}

		protected override int GetVectorItemInternal(int flid, int index)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
						return m_SlotAppsOS == null ? LcmCache.kNullHvo : m_SlotAppsOS[index].Hvo;
				default:
					return base.GetVectorItemInternal(flid, index);
			}
		}

		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
						return m_SlotAppsOS == null ? -1 : m_SlotAppsOS.IndexOf((IMoInflAffixSlotApp)GetObjectFromHvo(hvo));
				default:
					return base.GetObjIndexInternal(flid, hvo);
			}
		}

		/// <summary>
		/// Get a vector property.
		/// </summary>
		/// <param name="flid">The field ID.</param>
		/// <returns>The enumerable of objects.</returns>
		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5076002:
					lock (SyncRoot)
					{
						if (m_SlotAppsOS != null)
						{
							// Returns the sequence's own Objects, so no copy is made at this
							// point.
							return m_SlotAppsOS.Objects;
						}
						else
						{
							// An empty array stands in for a sequence that has not been created,
							// so callers can always enumerate the result.
							return new ICmObject[0];
						}
					}
				default:
					return base.GetVectorPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set a vector property
		/// </summary>
		/// <param name="flid">The field id.</param>
		/// <param name="newValue">The new values. This is an array containing the GUIDs for
		/// items that should be in the vector.</param>
		/// <param name="useAccessor">Use the collection accessor if true; otherwise use
		/// attachment methods directly</param>
		protected override void SetPropertyInternal(int flid, System.Guid[] newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5076002:
					{
						((ILcmVectorInternal)SlotAppsOS).ReplaceAll(newValue, useAccessor);
						break;
					}
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Replaces a range of objects in a vector property of an object.
		/// </summary>
		/// <param name="flid">The field ID.</param>
		/// <param name="start">Start replacing this position in the property. Zero-based.</param>
		/// <param name="numberToDelete">Number of items in the property to delete.</param>
		/// <param name="thingsToAdd">The things to add.</param>
		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			switch (flid)
			{
				case 5076002:
					// Uses the property, so a replace on a sequence that has not been created
					// works on a fresh empty one. For example, start 1, numberToDelete 2 on
					// [A,B,C,D] with [X] gives [A,X,D].
					SlotAppsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				default:
					base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
					break;
			}
		}
		#region DeleteMethods
		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case 5076002:
					// The Guids are captured before removal so the change record holds both lists;
					// removing B from [A,B,C] records old [A,B,C] and new [A,C]. The field is used
					// without a null check, because a removee owned here can only be in a created
					// sequence.
					var oldGuids = m_SlotAppsOS.ToGuidArray();
					((ILcmOwningSequenceInternal<IMoInflAffixSlotApp>)m_SlotAppsOS).RemoveOwnee((IMoInflAffixSlotApp)removee);
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this,
						owningFlid, oldGuids, m_SlotAppsOS.ToGuidArray());
					break;
				default:
					// Other owning flids are handled by the base class.
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}

		protected override void DeleteObjectBasics()
		{
			if (m_TemplateRA != null)
			{
				// Clears the template reference without recording a change, removing this object's
				// incoming-reference entry from the template.
				this.SetTemplateRA(null, true);
				m_TemplateRA = null;
			}
			if (m_SlotAppsOS != null)
			{
				((ILcmClearForDelete)m_SlotAppsOS).Clear(true);
				m_SlotAppsOS = null;
			}
			base.DeleteObjectBasics();
		}

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only a resolved template has its incoming-reference entry removed; the field is kept
			// for the matching Restore call.
			if (m_TemplateRA is ICmObjectInternal)
				((ICmObjectInternal)m_TemplateRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_TemplateRA != null)
			{
				// Resolves a stored id before registering this object as a referrer of the
				// template.
				if (m_TemplateRA is ICmObjectId)
					m_TemplateRA = (IMoInflAffixTemplate)ConvertIdToObject((ICmObjectId)m_TemplateRA);
				((ICmObjectInternal)m_TemplateRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// Clears the template through the setter so the change is recorded; any other target
			// is passed to the base class.
			if (m_TemplateRA == target)
				this.TemplateRA = null;
			else
				base.RemoveAReferenceCore(target);
		}
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			// The cast to MoInflAffixTemplate throws for a replacement of another type; null
			// clears the reference.
			if (m_TemplateRA == target)
				this.TemplateRA = (MoInflAffixTemplate)replacement;
			else
				base.ReplaceAReferenceCore(target, replacement);
		}
		/// <summary>
		/// Adds directly referenced objects to collector... caller guarantees it is not null.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Reading the property resolves a stored id. The owned slot applications are not added
			// by this method.
			if (TemplateRA != null)
				collector.Add(TemplateRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion // DeleteMethods
		#endregion // SetMethods
	}
#endregion // Class MoInflTemplateApp

#region MoPhonolRuleApp
	/// <summary>
	/// A derivation-trace record of one rule application: a reference to the applied rule and a
	/// flag for whether the application was vacuous.
	/// </summary>
	[ModelClass(5077, "IMoPhonolRuleApp")]
	internal class MoPhonolRuleApp : MoDerivTrace, IMoPhonolRuleApp, IMoDerivTrace
	{
		/// <summary>
		/// Holds either an ICmObjectId from the store or the resolved rule object; the property
		/// type is ICmObject, so any model object can be referenced.
		/// </summary>
		private object m_RuleRA;
		/// <summary>
		/// False until it is set or loaded.
		/// </summary>
		private bool m_VacuousApp;
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="MoPhonolRuleApp"/> class.
		/// </summary>
		internal MoPhonolRuleApp()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MoPhonolRuleApp"/> class.
		/// </summary>
		internal MoPhonolRuleApp(LcmCache cache, int hvo, System.Guid guid)
			: base(cache, hvo, guid)
		{
		}

		#endregion // Constructor

		#region Other methods
		/// <summary>
		/// Declares that an instance of this class must have an owner.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;
		/// <summary>
		/// Name of the silly thing in string representation
		/// </summary>
		public override string ClassName
		{
			get
			{
				return "MoPhonolRuleApp";
			}
		}

		/// <summary>
		/// The class ID
		/// </summary>
		public override int ClassID
		{
			// Matches the ModelClass attribute and the leading digits of this class's flids.
			get { return 5077; }
		}

		#endregion Other methods

		#region Properties
#pragma warning disable 109, 114
		/// <summary>
		/// Phonological rule applied
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5077001, "CmObject")]
		public new ICmObject RuleRA
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_RuleRA is ICmObjectId)
					{
						// No cast is made here, unlike the other getters, because the property
						// type is ICmObject.
						m_RuleRA = ConvertIdToAtomicRef((ICmObjectId)m_RuleRA);
					}
				}
				return (ICmObject)m_RuleRA;
			}
			set
			{
				SetRuleRA(value, false);
			}
		}


		/// <summary>
		/// Same steps as SetSlotRA, with the change recorded under field id 5077001; the target may
		/// be any non-deleted, owned object.
		/// </summary>
		private void SetRuleRA(ICmObject val, bool forDeleteObj)
		{
			ICmObject origVal = this.RuleRA;
			ICmObject newVal = val;
			if (newVal == origVal)
				return;
			System.Guid origGuid = origVal == null ? System.Guid.Empty : origVal.Guid;
			System.Guid newGuid = System.Guid.Empty;
			if (newVal == null)
			{
				m_RuleRA = null;
			}
			else
			{
				// Rejects deleted and unowned targets before anything changes.
				if (newVal.Hvo == LcmCache.kDeletedObj)
				{
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newVal.Guid));
				}
				if (newVal.Hvo == LcmCache.kNewObj)
				{
					throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newVal.Guid));
				}
				newGuid = newVal.Guid;
				m_RuleRA = newVal;
			}
			// Skipped only when called from DeleteObjectBasics.
			if (!forDeleteObj)
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModifiedRef(this,
					5077001, origGuid, newGuid);
			if (origVal != null)
				((ICmObjectInternal)origVal).RemoveIncomingRef(this);
			if (newVal != null)
				((ICmObjectInternal)newVal).AddIncomingRef(this);
		}

		/// <summary>
		/// Whether the rule application was vacuous
		/// </summary>
		[ModelProperty(CellarPropertyType.Boolean, 5077002, "bool")]
		public new bool VacuousApp
		{
			get
			{
				// Read without the lock; unlike the references, a bool needs no resolving.
				return m_VacuousApp;
			}
			set
			{
				// An equal value returns without recording anything; otherwise the field is set
				// and the old and new values are recorded under field id 5077002.
				var newVal = value;
				var origVal = m_VacuousApp;
				if (newVal == origVal)
					return;
				m_VacuousApp = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this,
					5077002, origVal, newVal);
			}
		}
#pragma warning restore 109, 114
		#endregion // Properties

		#region DataMethods
		/// <summary>
		/// Write the class data as XML.
		/// </summary>
		/// <param name="writer">The writer.</param>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// The flag is written as bool.ToString(), which gives "True" or "False", before the
			// Rule element.
			ReadWriteServices.WriteOtherValueTypeData(writer, "VacuousApp", m_VacuousApp.ToString());
			ReadWriteServices.WriteAtomicObjectProperty(writer, "Rule", SOLTATRO.LCModel.Infrastructure.ObjectPropertyType.Reference, this.RuleRA);
		}

		/// <summary>
		/// populate the fields of this object from the data in the XElement.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="loadingServices">The loading services.</param>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			XElement xel;
			ICmObjectIdFactory idFactory = loadingServices.m_objIdFactory;
			// A missing VacuousApp element leaves the flag at false.
			xel = root.Element("VacuousApp");
			if (xel != null)
			{
				// The element is read by LoadBoolean and then removed, so the base class does not
				// see it.
				m_VacuousApp = ReadWriteServices.LoadBoolean(xel);
				xel.Remove();
			}
			xel = root.Element("Rule");
			if (xel != null)
			{
				// Keeps the stored value, which the RuleRA getter resolves on first read.
				m_RuleRA = ReadWriteServices.LoadAtomicObjectProperty(xel.Element("objsur"), idFactory);
				xel.Remove();
			}
			// Called after this class's elements have been removed from root.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		// GetObjectPropertyInternal

		protected override int GetObjectPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5077001:
					// kNullHvo when no rule is set; reading through the property resolves a stored
					// id.
					lock (SyncRoot)
						return m_RuleRA == null ? LcmCache.kNullHvo : RuleRA.Hvo;
				default:
					return base.GetObjectPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Set an object property
		/// </summary>
		/// <param name="flid">The field id.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="useAccessor">Use the property accessor if true; otherwise use attachment methods directly.</param>
		protected override void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5077001:
					{
						if (useAccessor)
						{
							// No cast is needed because the property and the parameter are both
							// ICmObject.
							this.RuleRA = newValue;
						}
						else
						{
							// A direct write, with no validation, no change record and no
							// incoming-reference update.
							m_RuleRA = newValue;
						}
						break;
					}
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Get a boolean property.
		/// </summary>
		/// <param name="flid">The field ID.</param>
		/// <returns>The boolean value.</returns>
		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 5077002:
					// Returns the field directly, so the bool flid never goes through the
					// property.
					return m_VacuousApp;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}
		/// <summary>
		/// Set a boolean property
		/// </summary>
		/// <param name="flid">The field id.</param>
		/// <param name="newValue">The new value.</param>
		/// <param name="useAccessor">Use the property accessor if true; otherwise use attachment methods directly.</param>
		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 5077002:
					{
						if (useAccessor)
						{
							// True goes through the setter and records the change; false below
							// writes the field with no record.
							this.VacuousApp = newValue;
						}
						else
						{
							m_VacuousApp = newValue;
						}
						break;
					}
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		#region DeleteMethods
		protected override void DeleteObjectBasics()
		{
			if (m_RuleRA != null)
			{
				// Clears the rule reference without recording a change, removing this object's
				// incoming-reference entry from the rule.
				this.SetRuleRA(null, true);
				m_RuleRA = null;
			}
			base.DeleteObjectBasics();
		}

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only a resolved rule has its entry removed; the field is kept so Restore can add it
			// back.
			if (m_RuleRA is ICmObjectInternal)
				((ICmObjectInternal)m_RuleRA).RemoveIncomingRef(this);
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			if (m_RuleRA != null)
			{
				// Resolves a stored id with ConvertIdToObject before registering this object as a
				// referrer of the rule.
				if (m_RuleRA is ICmObjectId)
					m_RuleRA = ConvertIdToObject((ICmObjectId)m_RuleRA);
				((ICmObjectInternal)m_RuleRA).AddIncomingRef(this);
			}
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		internal override void RemoveAReferenceCore(ICmObject target)
		{
			// Clears the rule through the setter when it is the target; otherwise the base class
			// is asked.
			if (m_RuleRA == target)
				this.RuleRA = null;
			else
				base.RemoveAReferenceCore(target);
		}
		internal override void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			// The replacement is cast to CmObject, so a replacement that is not a CmObject throws;
			// null clears the reference.
			if (m_RuleRA == target)
				this.RuleRA = (CmObject)replacement;
			else
				base.ReplaceAReferenceCore(target, replacement);
		}
		/// <summary>
		/// Adds directly referenced objects to collector... caller guarantees it is not null.
		/// </summary>
		internal override void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			// Only a non-null rule is added, and reading it resolves a stored id before the base
			// class adds its own references.
			if (RuleRA != null)
				collector.Add(RuleRA);
			base.AddAllReferencedObjectsInternal(collector);
		}
		#endregion // DeleteMethods
		#endregion // SetMethods
	}
#endregion // Class MoPhonolRuleApp
}
