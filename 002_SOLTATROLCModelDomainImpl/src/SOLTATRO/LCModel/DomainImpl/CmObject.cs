using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary>
	/// The base of every domain object: identity, owner, incoming references, deletion, and the
	/// field access by flid that subclasses override.
	/// A class that does not write its own fields (no ToXMLStringInternal of its own) leaves its
	/// [ModelProperty] properties to this base, which reads and writes them by reflection through
	/// their m_ fields.
	/// </summary>
	internal abstract class CmObject : ICmObject, ICmObjectInternal
	{
		#region Member variables
		protected LcmCache m_cache;
		private int m_hvo = LcmCache.kNewObj;
		private Guid m_guid;
		private ICmObject m_owner;
		private int m_owningFlid;
		/// <summary>One entry per referring field, so a referrer can be in it more than once.</summary>
		private readonly List<ICmObject> m_incomingRefs = new List<ICmObject>();
		private readonly object m_syncRoot = new object();
		/// <summary>True while DeleteObject runs, so a side effect that deletes the object again does nothing.</summary>
		private bool m_deleting;
		#endregion

		#region Construction and initialization
		/// <summary>
		/// Used by the factories: the object is new (Hvo kNewObj) until an owner takes it.
		/// </summary>
		protected CmObject()
		{
		}

		/// <summary>
		/// Used by the cache when loading or creating.
		/// </summary>
		protected CmObject(LcmCache cache, int hvo, Guid guid)
		{
			m_cache = cache;
			m_hvo = hvo;
			m_guid = guid;
		}

		void ICmObjectInternal.InitializeNewCmObject(LcmCache cache, ICmObject owner, int flid, int ord)
		{
			m_cache = cache;
			m_guid = Guid.NewGuid();
			m_hvo = cache.Register(this, LcmCache.kNewObj);
			m_owner = owner;
			m_owningFlid = flid;
			UowService.RegisterObjectAsCreated(this);
		}

		void ICmObjectInternal.SetOwner(ICmObject owner, int flid, int ord)
		{
			var oldOwner = (CmObject)m_owner;
			if (oldOwner != null && oldOwner.Holds(m_owningFlid, this))
				oldOwner.RemoveOwnee(m_owningFlid, this);
			SetOwnerDirect(owner, flid);
		}

		/// <summary>
		/// Sets the owner with no bookkeeping (loading, undo and redo).
		/// </summary>
		internal void SetOwnerDirect(ICmObject owner, int flid)
		{
			m_owner = owner;
			m_owningFlid = flid;
		}
		#endregion

		#region Basic properties
		public int Hvo => m_hvo;

		public Guid Guid => m_guid;

		public ICmObject Owner => m_owner;

		public bool IsValidObject => m_hvo > 0;

		public IEnumerable<ICmObject> ReferringObjects => m_incomingRefs.Distinct().ToList();

		public LcmCache Cache => m_cache;

		public LcmServiceLocator Services => m_cache.ServiceLocator;

		public object SyncRoot => m_syncRoot;

		public abstract ClassOwnershipStatus OwnershipStatus { get; }

		public abstract string ClassName { get; }

		public abstract int ClassID { get; }

		public virtual string ShortName => ShortNameTSS.Text;

		/// <summary>
		/// Classes without a name of their own show their class name.
		/// </summary>
		public virtual ITsString ShortNameTSS => TsStringUtils.MakeString(ClassName, m_cache.WritingSystemFactory.UserWs);

		internal IUnitOfWorkService UowService => ((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService;

		protected internal ICmObject ConvertIdToObject(ICmObjectId id)
		{
			return m_cache.GetObject(id.Guid);
		}

		protected ICmObject ConvertIdToAtomicRef(ICmObjectId id)
		{
			return ConvertIdToObject(id);
		}

		protected ICmObject GetObjectFromHvo(int hvo)
		{
			return m_cache.GetObject(hvo);
		}
		#endregion

		#region Incoming references
		void ICmObjectInternal.AddIncomingRef(ICmObject referrer)
		{
			lock (SyncRoot)
				m_incomingRefs.Add(referrer);
		}

		void ICmObjectInternal.RemoveIncomingRef(ICmObject referrer)
		{
			lock (SyncRoot)
				m_incomingRefs.Remove(referrer);
		}

		internal void ClearIncomingRefsOnOutgoingRefs()
		{
			ClearIncomingRefsOnOutgoingRefsInternal();
		}

		internal void RestoreIncomingRefsOnOutgoingRefs()
		{
			RestoreIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Tells every object this one refers to (not the ones it owns) that it is referred to.
		/// </summary>
		internal void AddIncomingRefsOnReferencedObjects()
		{
			foreach (ICmObjectInternal target in ReferencedObjects())
				target.AddIncomingRef(this);
		}

		internal List<ICmObject> ReferencedObjects()
		{
			var collector = new List<ICmObject>();
			AddAllReferencedObjectsInternal(collector);
			return collector;
		}
		#endregion

		#region Deletion
		public void Delete()
		{
			((ICmObjectInternal)this).DeleteObject();
		}

		/// <summary>
		/// Deletes in this order: OnBeforeObjectDeleted, the owner lets go of the object, its own
		/// side effects (ForDeletion), DeleteObjectBasics (owned objects and outgoing references),
		/// then every remaining referrer drops its reference.
		/// </summary>
		void ICmObjectInternal.DeleteObject()
		{
			if (!IsValidObject || m_deleting)
				return;
			m_deleting = true;
			var xml = ToXElement();
			OnBeforeObjectDeleted();
			var owner = (CmObject)m_owner;
			if (owner != null && owner.Holds(m_owningFlid, this))
				owner.RemoveOwnee(m_owningFlid, this);
			((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(this, m_owningFlid, LcmCache.kDeletedObj, true));
			DeleteObjectBasics();
			ICmObject[] referrers;
			lock (SyncRoot)
				referrers = m_incomingRefs.Distinct().ToArray();
			foreach (CmObject referrer in referrers)
				referrer.RemoveAReferenceCore(this);
			lock (SyncRoot)
				m_incomingRefs.Clear();
			UowService.RegisterObjectAsDeleted(this, xml);
			MarkDeleted();
			m_deleting = false;
		}

		internal void MarkDeleted()
		{
			m_cache.Unregister(this);
			m_hvo = LcmCache.kDeletedObj;
		}

		/// <summary>
		/// Puts a deleted or uncreated object back in the cache under its old hvo (undo and redo).
		/// </summary>
		internal void Revive(int hvo)
		{
			m_hvo = m_cache.Register(this, hvo);
		}

		void ICmObjectInternal.RemoveObjectSideEffects(RemoveObjectEventArgs e)
		{
			RemoveObjectSideEffectsInternal(e);
		}

		/// <summary>
		/// Whether this object still holds obj in its owning property flid.
		/// </summary>
		internal bool Holds(int flid, ICmObject obj)
		{
			var field = FieldFor(flid);
			if (field != null && field.Attribute.PropertyType == CellarPropertyType.OwningAtomic)
				return GetObjectPropertyInternal(flid) == obj.Hvo;
			return GetObjIndexInternal(flid, obj.Hvo) >= 0;
		}

		protected virtual void OnBeforeObjectDeleted()
		{
		}

		protected virtual void RemoveObjectSideEffectsInternal(RemoveObjectEventArgs e)
		{
		}

		/// <summary>
		/// Deletes what the base keeps for the class: owned objects, outgoing references, vectors.
		/// </summary>
		protected virtual void DeleteObjectBasics()
		{
			foreach (var field in BaseFields())
			{
				var value = field.Field.GetValue(this);
				if (value == null)
					continue;
				field.Field.SetValue(this, null);
				switch (field.Attribute.PropertyType)
				{
					case CellarPropertyType.OwningAtomic:
						((ICmObjectInternal)Resolve(value)).DeleteObject();
						break;
					case CellarPropertyType.ReferenceAtomic:
						((ICmObjectInternal)Resolve(value)).RemoveIncomingRef(this);
						break;
					default:
						(value as ILcmClearForDelete)?.Clear(true);
						break;
				}
			}
		}

		/// <summary>
		/// The owner's bookkeeping for an ownee that is leaving one of the base's owning properties.
		/// </summary>
		internal virtual void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			var field = BaseFieldFor(owningFlid, s_owningKinds);
			if (field.Attribute.PropertyType == CellarPropertyType.OwningAtomic)
			{
				field.Field.SetValue(this, null);
				((ICmObjectInternal)this).RemoveObjectSideEffects(new RemoveObjectEventArgs(removee, owningFlid, LcmCache.kDeletedObj, true));
				UowService.RegisterObjectAsModified(this, owningFlid, removee.Guid, Guid.Empty);
				return;
			}
			var vector = (ILcmVectorBase)field.Field.GetValue(this);
			var oldGuids = vector.ToGuidArray();
			vector.RemoveOwnee(removee);
			UowService.RegisterObjectAsModified(this, owningFlid, oldGuids, vector.ToGuidArray());
		}

		/// <summary>
		/// Drops target from the base's reference properties and from every reference vector.
		/// </summary>
		internal virtual void RemoveAReferenceCore(ICmObject target)
		{
			ReplaceAReferenceCore(target, null);
		}

		internal virtual void ReplaceAReferenceCore(ICmObject target, ICmObject replacement)
		{
			foreach (var field in Fields())
			{
				var value = field.Field.GetValue(this);
				if (value == null)
					continue;
				if (field.Attribute.PropertyType == CellarPropertyType.ReferenceAtomic && field.IsBase)
				{
					if (Resolve(value) == target)
						field.Property.SetValue(this, replacement);
				}
				else if (value is IVector)
				{
					((ILcmVectorBase)value).ReplaceTarget(target, replacement);
				}
			}
		}

		internal virtual void AddAllReferencedObjectsInternal(List<ICmObject> collector)
		{
			foreach (var field in BaseFields())
			{
				var value = field.Field.GetValue(this);
				if (value == null)
					continue;
				if (field.Attribute.PropertyType == CellarPropertyType.ReferenceAtomic)
					collector.Add(Resolve(value));
				else if (value is IVector)
					collector.AddRange(((ILcmVectorBase)value).Objects);
			}
		}

		protected virtual void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			foreach (var field in BaseFields())
			{
				var value = field.Field.GetValue(this);
				if (field.Attribute.PropertyType == CellarPropertyType.ReferenceAtomic && value is ICmObjectInternal)
					((ICmObjectInternal)value).RemoveIncomingRef(this);
				else
					(value as IVector)?.ClearForUndo();
			}
		}

		protected virtual void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			foreach (var field in BaseFields())
			{
				var value = field.Field.GetValue(this);
				if (field.Attribute.PropertyType == CellarPropertyType.ReferenceAtomic && value != null)
					((ICmObjectInternal)Resolve(value)).AddIncomingRef(this);
				else
					(value as IVector)?.RestoreAfterUndo();
			}
		}
		#endregion

		#region XML
		/// <summary>
		/// The element of this object: class name, guid, owner's guid and owning flid, then the
		/// fields as ToXMLStringInternal writes them.
		/// </summary>
		internal void ToXml(XmlWriter writer)
		{
			writer.WriteStartElement("rt");
			writer.WriteAttributeString("class", ClassName);
			writer.WriteAttributeString("guid", m_guid.ToString());
			if (m_owner != null)
			{
				writer.WriteAttributeString("ownerguid", m_owner.Guid.ToString());
				writer.WriteAttributeString("owningflid", m_owningFlid.ToString());
			}
			ToXMLStringInternal(writer);
			writer.WriteEndElement();
		}

		internal XElement ToXElement()
		{
			var doc = new XDocument();
			using (var writer = doc.CreateWriter())
				ToXml(writer);
			return doc.Root;
		}

		/// <summary>
		/// Reads the fields of the element (a copy, since the loaders take elements out of it) and
		/// the owner.
		/// </summary>
		internal void LoadFromXml(XElement rt, LoadingServices loadingServices)
		{
			var ownerGuid = (string)rt.Attribute("ownerguid");
			if (ownerGuid != null)
				SetOwnerDirect(m_cache.GetObject(new Guid(ownerGuid)), (int)rt.Attribute("owningflid"));
			LoadFromDataStoreInternal(new XElement(rt), loadingServices);
		}

		protected virtual void ToXMLStringInternal(XmlWriter writer)
		{
			foreach (var field in BaseFields())
			{
				var name = field.ElementName;
				var value = field.Field.GetValue(this);
				switch (field.Attribute.PropertyType)
				{
					case CellarPropertyType.MultiUnicode:
					case CellarPropertyType.MultiString:
						ReadWriteServices.WriteMultiFoo(writer, name, (MultiAccessor)value);
						break;
					case CellarPropertyType.Unicode:
						ReadWriteServices.WriteUnicodeString(writer, name, (string)value);
						break;
					case CellarPropertyType.OwningAtomic:
					case CellarPropertyType.ReferenceAtomic:
						ReadWriteServices.WriteAtomicObjectProperty(writer, name,
							field.Attribute.PropertyType == CellarPropertyType.OwningAtomic ? ObjectPropertyType.Owning : ObjectPropertyType.Reference,
							value == null ? null : Resolve(value));
						break;
					default:
						if (value is ILcmVectorBase)
							((ILcmVectorBase)value).WriteTo(writer, name);
						else if (value != null)
							ReadWriteServices.WriteOtherValueTypeData(writer, name, value.ToString());
						break;
				}
			}
		}

		protected virtual void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			foreach (var field in BaseFields())
			{
				var elem = root.Element(field.ElementName);
				if (elem == null)
					continue;
				switch (field.Attribute.PropertyType)
				{
					case CellarPropertyType.MultiUnicode:
					case CellarPropertyType.MultiString:
						var accessor = (IMultiUnicode)field.Property.GetValue(this);
						ReadWriteServices.LoadMultiUnicodeAccessor(this, field.Attribute.Flid, elem, ref accessor, loadingServices.m_wsf);
						break;
					case CellarPropertyType.Unicode:
						field.Field.SetValue(this, ReadWriteServices.LoadUnicodeString(elem));
						break;
					case CellarPropertyType.Boolean:
						field.Field.SetValue(this, ReadWriteServices.LoadBoolean(elem));
						break;
					case CellarPropertyType.Integer:
						field.Field.SetValue(this, ReadWriteServices.LoadInteger(elem));
						break;
					case CellarPropertyType.OwningAtomic:
					case CellarPropertyType.ReferenceAtomic:
						field.Field.SetValue(this, ReadWriteServices.LoadAtomicObjectProperty(elem.Element(SharedConstants.Objsur), loadingServices.m_objIdFactory));
						break;
					default:
						// A new vector, as the classes with their own loader make, so loading again (undo) does not add
						// to the old items.
						field.Field.SetValue(this, null);
						((ILcmVectorInternal)field.Property.GetValue(this)).LoadFromDataStoreInternal(elem, loadingServices.m_objIdFactory);
						break;
				}
				elem.Remove();
			}
		}
		#endregion

		#region Field access by flid
		// Each getter and setter handles the base's own fields and rejects any other flid.

		protected virtual bool GetBoolPropertyInternal(int flid)
		{
			return (bool)BaseFieldFor(flid, CellarPropertyType.Boolean).Field.GetValue(this);
		}

		protected virtual void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			SetBaseValue(flid, newValue, useAccessor, CellarPropertyType.Boolean);
		}

		protected virtual int GetIntegerValueInternal(int flid)
		{
			return (int)BaseFieldFor(flid, CellarPropertyType.Integer).Field.GetValue(this);
		}

		protected virtual void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			SetBaseValue(flid, newValue, useAccessor, CellarPropertyType.Integer);
		}

		protected virtual string GetStringPropertyInternal(int flid)
		{
			return (string)BaseFieldFor(flid, CellarPropertyType.Unicode).Field.GetValue(this);
		}

		protected virtual void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			SetBaseValue(flid, newValue, useAccessor, CellarPropertyType.Unicode);
		}

		protected virtual ITsString GetITsStringPropertyInternal(int flid)
		{
			return (ITsString)BaseFieldFor(flid, CellarPropertyType.String).Field.GetValue(this);
		}

		protected virtual void SetPropertyInternal(int flid, ITsString newValue, bool useAccessor)
		{
			SetBaseValue(flid, newValue, useAccessor, CellarPropertyType.String);
		}

		protected virtual ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			return (ITsMultiString)BaseFieldFor(flid, CellarPropertyType.MultiUnicode, CellarPropertyType.MultiString).Property.GetValue(this);
		}

		protected virtual int GetObjectPropertyInternal(int flid)
		{
			var value = BaseFieldFor(flid, s_atomicKinds).Field.GetValue(this);
			return value == null ? LcmCache.kNullHvo : Resolve(value).Hvo;
		}

		protected virtual void SetPropertyInternal(int flid, ICmObject newValue, bool useAccessor)
		{
			SetBaseValue(flid, newValue, useAccessor, s_atomicKinds);
		}

		protected virtual int GetVectorSizeInternal(int flid)
		{
			return BaseVector(flid)?.Count ?? 0;
		}

		protected virtual int GetVectorItemInternal(int flid, int index)
		{
			var vector = BaseVector(flid);
			return vector == null ? LcmCache.kNullHvo : vector.Objects.ElementAt(index).Hvo;
		}

		protected virtual int GetObjIndexInternal(int flid, int hvo)
		{
			var vector = BaseVector(flid);
			return vector == null ? -1 : vector.Objects.ToList().IndexOf(GetObjectFromHvo(hvo));
		}

		protected virtual IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			return BaseVector(flid)?.Objects ?? new ICmObject[0];
		}

		protected virtual void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			((ILcmVectorInternal)BaseFieldFor(flid, s_vectorKinds).Property.GetValue(this)).ReplaceAll(newValue, useAccessor);
		}

		protected virtual void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			((ILcmVectorBase)BaseFieldFor(flid, s_vectorKinds).Property.GetValue(this)).Replace(start, numberToDelete, thingsToAdd);
		}

		private void SetBaseValue(int flid, object newValue, bool useAccessor, params CellarPropertyType[] kinds)
		{
			var field = BaseFieldFor(flid, kinds);
			if (useAccessor)
				field.Property.SetValue(this, newValue);
			else
				field.Field.SetValue(this, newValue);
		}

		private ILcmVectorBase BaseVector(int flid)
		{
			lock (SyncRoot)
				return (ILcmVectorBase)BaseFieldFor(flid, s_vectorKinds).Field.GetValue(this);
		}

		// What DomainDataByFlid calls: the overrides above, by flid.
		internal bool GetBool(int flid) => GetBoolPropertyInternal(flid);
		internal int GetInteger(int flid) => GetIntegerValueInternal(flid);
		internal string GetUnicode(int flid) => GetStringPropertyInternal(flid);
		internal ITsString GetString(int flid) => GetITsStringPropertyInternal(flid);
		internal ITsMultiString GetMultiString(int flid) => GetITsMultiStringPropertyInternal(flid);
		internal int GetObject(int flid) => GetObjectPropertyInternal(flid);
		internal int GetVectorSize(int flid) => GetVectorSizeInternal(flid);
		internal int GetVectorItem(int flid, int index) => GetVectorItemInternal(flid, index);
		internal int GetObjIndex(int flid, int hvo) => GetObjIndexInternal(flid, hvo);
		internal IEnumerable<ICmObject> GetVector(int flid) => GetVectorPropertyInternal(flid);
		internal void Replace(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd) => ReplaceInternal(flid, start, numberToDelete, thingsToAdd);

		/// <summary>
		/// Sets a field by the type of its value, through the property or (undo, redo) directly.
		/// </summary>
		internal void SetValue(int flid, object newValue, Type type, bool useAccessor)
		{
			if (type == typeof(bool))
				SetPropertyInternal(flid, (bool)newValue, useAccessor);
			else if (type == typeof(int))
				SetPropertyInternal(flid, (int)newValue, useAccessor);
			else if (type == typeof(string))
				SetPropertyInternal(flid, (string)newValue, useAccessor);
			else if (type == typeof(Guid[]))
				SetPropertyInternal(flid, (Guid[])newValue, useAccessor);
			else if (typeof(ITsString).IsAssignableFrom(type))
				SetPropertyInternal(flid, (ITsString)newValue, useAccessor);
			else
				SetPropertyInternal(flid, (ICmObject)newValue, useAccessor);
		}
		#endregion

		#region Model fields
		/// <summary>
		/// A [ModelProperty] property with its m_ field. IsBase when its class leaves reading and
		/// writing it to CmObject.
		/// </summary>
		internal sealed class ModelField
		{
			internal PropertyInfo Property;
			internal FieldInfo Field;
			internal ModelPropertyAttribute Attribute;
			internal bool IsBase;
			internal string ElementName;
		}

		private static readonly CellarPropertyType[] s_atomicKinds = { CellarPropertyType.OwningAtomic, CellarPropertyType.ReferenceAtomic };
		private static readonly CellarPropertyType[] s_vectorKinds = { CellarPropertyType.OwningCollection, CellarPropertyType.ReferenceCollection, CellarPropertyType.OwningSequence, CellarPropertyType.ReferenceSequence };
		private static readonly CellarPropertyType[] s_owningKinds = { CellarPropertyType.OwningAtomic, CellarPropertyType.OwningCollection, CellarPropertyType.OwningSequence };

		private static readonly Dictionary<Type, List<ModelField>> s_fields = new Dictionary<Type, List<ModelField>>();

		internal List<ModelField> Fields()
		{
			lock (s_fields)
			{
				List<ModelField> fields;
				if (s_fields.TryGetValue(GetType(), out fields))
					return fields;
				fields = new List<ModelField>();
				const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				for (var type = GetType(); type != typeof(CmObject); type = type.BaseType)
				{
					bool isBase = type.GetMethod("ToXMLStringInternal", flags) == null;
					foreach (var property in type.GetProperties(flags))
					{
						var attribute = property.GetCustomAttribute<ModelPropertyAttribute>();
						if (attribute == null)
							continue;
						var name = property.Name;
						var suffix = name.Length > 2 ? name.Substring(name.Length - 2) : "";
						fields.Add(new ModelField
						{
							Property = property,
							Field = type.GetField("m_" + name, flags),
							Attribute = attribute,
							IsBase = isBase,
							ElementName = suffix == "OA" || suffix == "RA" || suffix == "OS" || suffix == "RS" || suffix == "OC" || suffix == "RC"
								? name.Substring(0, name.Length - 2) : name
						});
					}
				}
				s_fields[GetType()] = fields;
				return fields;
			}
		}

		private IEnumerable<ModelField> BaseFields()
		{
			return Fields().Where(f => f.IsBase);
		}

		private ModelField FieldFor(int flid)
		{
			return Fields().FirstOrDefault(f => f.Attribute.Flid == flid);
		}

		private ModelField BaseFieldFor(int flid, params CellarPropertyType[] kinds)
		{
			var field = BaseFields().FirstOrDefault(f => f.Attribute.Flid == flid && kinds.Contains(f.Attribute.PropertyType));
			if (field == null)
				throw new ArgumentException(string.Format("{0} has no field {1} of this kind.", ClassName, flid), "flid");
			return field;
		}

		/// <summary>
		/// The object a field holds, its id resolved.
		/// </summary>
		private ICmObject Resolve(object value)
		{
			return value is ICmObjectId ? ConvertIdToObject((ICmObjectId)value) : (ICmObject)value;
		}
		#endregion

		#region Atomic properties of the classes the base reads and writes
		/// <summary>
		/// Reads an atomic field, swapping a loaded id for its object.
		/// </summary>
		protected ICmObject GetAtomic(ref object field)
		{
			lock (SyncRoot)
			{
				if (field is ICmObjectId)
					field = ConvertIdToObject((ICmObjectId)field);
				return (ICmObject)field;
			}
		}

		/// <summary>
		/// Sets an owning atomic property: a new object is initialized with this owner, an existing
		/// one moved here; the change is recorded and the replaced object deleted.
		/// </summary>
		protected void SetOwningAtomic(ref object field, ICmObject newValue, int flid)
		{
			var oldValue = GetAtomic(ref field);
			if (newValue == oldValue)
				return;
			if (newValue != null)
			{
				if (newValue.Hvo == LcmCache.kDeletedObj)
					throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newValue.Guid));
				if (newValue.Hvo == LcmCache.kNewObj)
					((ICmObjectInternal)newValue).InitializeNewCmObject(Cache, this, flid, 0);
				else
					((ICmObjectInternal)newValue).SetOwner(this, flid, 0);
			}
			field = newValue;
			UowService.RegisterObjectAsModified(this, flid, oldValue?.Guid ?? Guid.Empty, newValue?.Guid ?? Guid.Empty);
			if (oldValue != null)
				((ICmObjectInternal)oldValue).DeleteObject();
		}

		/// <summary>
		/// Sets a reference atomic property: deleted and unowned targets are refused, the change is
		/// recorded and the targets' incoming references follow.
		/// </summary>
		protected void SetReferenceAtomic(ref object field, ICmObject newValue, int flid)
		{
			var oldValue = GetAtomic(ref field);
			if (newValue == oldValue)
				return;
			if (newValue != null && newValue.Hvo == LcmCache.kDeletedObj)
				throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", newValue.Guid));
			if (newValue != null && newValue.Hvo == LcmCache.kNewObj)
				throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", newValue.Guid));
			field = newValue;
			UowService.RegisterObjectAsModifiedRef(this, flid, oldValue?.Guid ?? Guid.Empty, newValue?.Guid ?? Guid.Empty);
			if (oldValue != null)
				((ICmObjectInternal)oldValue).RemoveIncomingRef(this);
			if (newValue != null)
				((ICmObjectInternal)newValue).AddIncomingRef(this);
		}

		/// <summary>
		/// Makes the vector of a property on first read.
		/// </summary>
		protected TVector GetVector<TVector>(ref TVector field, int flid) where TVector : class
		{
			lock (SyncRoot)
			{
				if (field == null)
					field = (TVector)Activator.CreateInstance(typeof(TVector), BindingFlags.NonPublic | BindingFlags.Instance, null,
						new object[] { UowService, null, this, flid }, null);
				return field;
			}
		}
		#endregion
	}

	/// <summary>
	/// Tells an owner that an object leaves one of its properties, and whether it is deleted.
	/// </summary>
	internal class RemoveObjectEventArgs : EventArgs
	{
		/// <remarks>The removee, flid and index are given by every caller; only ForDeletion is read.</remarks>
		internal RemoveObjectEventArgs(ICmObject removee, int flid, int index, bool forDeletion)
		{
			ForDeletion = forDeletion;
		}

		internal bool ForDeletion { get; }
	}
}
