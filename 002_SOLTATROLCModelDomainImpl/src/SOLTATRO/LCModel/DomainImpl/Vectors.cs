using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary>
	/// What CmObject and ReadWriteServices ask of any vector, whatever its item type.
	/// </summary>
	internal interface ILcmVectorBase
	{
		int Count { get; }
		IEnumerable<ICmObject> Objects { get; }
		Guid[] ToGuidArray();
		void RemoveOwnee(ICmObject removee);
		void ReplaceTarget(ICmObject target, ICmObject replacement);
		void Replace(int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd);
		void WriteTo(XmlWriter writer, string name);
	}

	/// <summary>
	/// The items of a vector property, in order. Items read from XML stay ids until first used.
	/// Every change is recorded with the owner's guids before and after.
	/// </summary>
	internal abstract class LcmVector<T> : ILcmVector<T>, ILcmVectorBase, ILcmVectorInternal, ILcmClearForDelete
		where T : class, ICmObject
	{
		protected readonly IUnitOfWorkService m_uowService;
		protected readonly CmObject m_owner;
		protected readonly int m_flid;
		private readonly IRepository<T> m_repository;
		private readonly List<object> m_items = new List<object>();

		protected LcmVector(IUnitOfWorkService uowService, IRepository<T> repository, ICmObject owner, int flid)
		{
			m_uowService = uowService;
			m_owner = (CmObject)owner;
			m_flid = flid;
			m_repository = repository ?? m_owner.Services.GetInstance<IRepository<T>>();
		}

		/// <summary>
		/// The items, with any ids swapped for their objects.
		/// </summary>
		protected List<object> Items
		{
			get
			{
				lock (m_owner.SyncRoot)
				{
					for (int i = 0; i < m_items.Count; i++)
					{
						if (m_items[i] is ICmObjectId)
							m_items[i] = m_repository.GetObject(((ICmObjectId)m_items[i]).Guid);
					}
				}
				return m_items;
			}
		}

		#region ILcmVector
		public int Count => m_items.Count;

		public T this[int index] => (T)Items[index];

		public int IndexOf(T obj) => Items.IndexOf(obj);

		public bool Contains(T obj) => IndexOf(obj) >= 0;

		public IEnumerable<ICmObject> Objects => Items.Cast<ICmObject>().ToArray();

		public Guid[] ToGuidArray() => Items.Cast<ICmObject>().Select(obj => obj.Guid).ToArray();

		/// <summary>
		/// Enumerates a copy of the items, so the vector can change while it is walked.
		/// </summary>
		public IEnumerator<T> GetEnumerator() => Items.Cast<T>().ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public void Add(T obj)
		{
			Insert(Count, obj);
		}

		public abstract void Insert(int index, T obj);

		public abstract void Remove(T obj);

		/// <summary>
		/// An owned item that is among the new ones is moved, not removed (which would delete it).
		/// </summary>
		public void Replace(int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			var added = thingsToAdd.Cast<T>().ToArray();
			foreach (var obj in Items.Skip(start).Take(numberToDelete).Cast<T>().ToArray())
			{
				if (Kind == ObjectPropertyType.Reference || !added.Contains(obj))
					Remove(obj);
			}
			int index = start;
			foreach (var obj in added)
				Insert(index++, obj);
		}
		#endregion

		#region Internal
		protected void RegisterChange(Guid[] oldGuids)
		{
			m_uowService.RegisterObjectAsModified(m_owner, m_flid, oldGuids, ToGuidArray());
		}

		protected void InsertItem(int index, T obj)
		{
			m_items.Insert(Math.Min(index, m_items.Count), obj);
		}

		protected void RemoveItem(T obj)
		{
			Items.Remove(obj);
		}

		void ILcmVectorInternal.LoadFromDataStoreInternal(XElement prop, ICmObjectIdFactory factory)
		{
			foreach (var objsur in prop.Elements(SharedConstants.Objsur))
				m_items.Add(ReadWriteServices.LoadAtomicObjectProperty(objsur, factory));
		}

		void ILcmVectorInternal.ReplaceAll(Guid[] guids, bool useAccessor)
		{
			var objects = guids.Select(guid => m_repository.GetObject(guid)).ToArray();
			if (useAccessor)
			{
				Replace(0, Count, objects);
				return;
			}
			SetItemsDirect(objects);
		}

		/// <summary>
		/// Puts the items in place with no record (undo and redo).
		/// </summary>
		protected virtual void SetItemsDirect(T[] objects)
		{
			m_items.Clear();
			m_items.AddRange(objects);
		}

		public abstract void Clear(bool forDeleteObj);

		public virtual void RemoveOwnee(ICmObject removee)
		{
			RemoveItem((T)removee);
		}

		public virtual void ReplaceTarget(ICmObject target, ICmObject replacement)
		{
		}

		public void WriteTo(XmlWriter writer, string name)
		{
			ReadWriteServices.WriteVectorProperty(writer, name, this);
		}

		internal abstract ObjectPropertyType Kind { get; }
		#endregion
	}

	/// <summary>
	/// Adding an object owns it (taking it from its old owner); removing it deletes it.
	/// </summary>
	internal class LcmOwningSequence<T> : LcmVector<T>, ILcmOwningSequence<T>, ILcmOwningSequenceInternal<T>
		where T : class, ICmObject
	{
		internal LcmOwningSequence(IUnitOfWorkService uowService, IRepository<T> repository, ICmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		internal override ObjectPropertyType Kind => ObjectPropertyType.Owning;

		public override void Insert(int index, T obj)
		{
			if (obj.Hvo == LcmCache.kDeletedObj)
				throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", obj.Guid));
			// Moving an item within this vector: it leaves its old place first.
			int current = IndexOf(obj);
			if (current >= 0 && current < index)
				index--;
			if (obj.Hvo == LcmCache.kNewObj)
				((ICmObjectInternal)obj).InitializeNewCmObject(m_owner.Cache, m_owner, m_flid, index);
			else
				((ICmObjectInternal)obj).SetOwner(m_owner, m_flid, index);
			var oldGuids = ToGuidArray();
			InsertItem(index, obj);
			RegisterChange(oldGuids);
		}

		public override void Remove(T obj)
		{
			if (IndexOf(obj) >= 0)
				((ICmObjectInternal)obj).DeleteObject();
		}

		void ILcmOwningSequenceInternal<T>.RemoveOwnee(T removee)
		{
			RemoveItem(removee);
		}

		public override void Clear(bool forDeleteObj)
		{
			var items = Items.Cast<ICmObjectInternal>().ToArray();
			Items.Clear();
			foreach (var item in items)
				item.DeleteObject();
		}

		protected override void SetItemsDirect(T[] objects)
		{
			base.SetItemsDirect(objects);
			foreach (var obj in objects)
				((CmObject)(object)obj).SetOwnerDirect(m_owner, m_flid);
		}
	}

	internal class LcmOwningCollection<T> : LcmOwningSequence<T>, ILcmOwningCollection<T>
		where T : class, ICmObject
	{
		internal LcmOwningCollection(IUnitOfWorkService uowService, IRepository<T> repository, ICmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}
	}

	/// <summary>
	/// Each item lists the owner among its referring objects while it is in the vector.
	/// </summary>
	internal class LcmReferenceSequence<T> : LcmVector<T>, ILcmReferenceSequence<T>, IVector
		where T : class, ICmObject
	{
		internal LcmReferenceSequence(IUnitOfWorkService uowService, IRepository<T> repository, ICmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		internal override ObjectPropertyType Kind => ObjectPropertyType.Reference;

		public override void Insert(int index, T obj)
		{
			if (obj.Hvo == LcmCache.kDeletedObj)
				throw new LcmObjectDeletedException(string.Format("Using deleted object: {0}.", obj.Guid));
			if (obj.Hvo == LcmCache.kNewObj)
				throw new LcmObjectUninitializedException(string.Format("Using unowned object in reference property: {0}.", obj.Guid));
			var oldGuids = ToGuidArray();
			InsertItem(index, obj);
			((ICmObjectInternal)obj).AddIncomingRef(m_owner);
			RegisterChange(oldGuids);
		}

		/// <summary>
		/// Removing an item that is not there does nothing.
		/// </summary>
		public override void Remove(T obj)
		{
			if (IndexOf(obj) < 0)
				return;
			var oldGuids = ToGuidArray();
			RemoveItem(obj);
			((ICmObjectInternal)obj).RemoveIncomingRef(m_owner);
			RegisterChange(oldGuids);
		}

		public override void ReplaceTarget(ICmObject target, ICmObject replacement)
		{
			int index;
			while ((index = IndexOf((T)target)) >= 0)
			{
				Remove((T)target);
				if (replacement != null)
					Insert(index, (T)replacement);
			}
		}

		public override void Clear(bool forDeleteObj)
		{
			ClearForUndo();
			Items.Clear();
		}

		protected override void SetItemsDirect(T[] objects)
		{
			ClearForUndo();
			base.SetItemsDirect(objects);
			RestoreAfterUndo();
		}

		public void ClearForUndo()
		{
			foreach (ICmObjectInternal item in Items)
				item.RemoveIncomingRef(m_owner);
		}

		public void RestoreAfterUndo()
		{
			foreach (ICmObjectInternal item in Items)
				item.AddIncomingRef(m_owner);
		}
	}

	/// <summary>
	/// A set: adding an object it already holds changes nothing.
	/// </summary>
	internal class LcmReferenceCollection<T> : LcmReferenceSequence<T>, ILcmReferenceCollection<T>
		where T : class, ICmObject
	{
		internal LcmReferenceCollection(IUnitOfWorkService uowService, IRepository<T> repository, ICmObject owner, int flid)
			: base(uowService, repository, owner, flid)
		{
		}

		public override void Insert(int index, T obj)
		{
			if (!Contains(obj))
				base.Insert(index, obj);
		}
	}
}
