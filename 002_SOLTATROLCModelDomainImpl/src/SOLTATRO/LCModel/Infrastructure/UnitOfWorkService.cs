using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.DomainImpl;

namespace SOLTATRO.LCModel.Infrastructure
{
	/// <summary>
	/// Keeps the changes of each unit of work, so the last unit can be undone and redone.
	/// Changes made outside a unit, and the writes of undo and redo themselves, are not recorded.
	/// </summary>
	internal class UnitOfWorkService : IUnitOfWorkService
	{
		private enum ChangeKind { Modified, ModifiedRef, ModifiedMulti, Created, Deleted }

		private sealed class Change
		{
			internal ChangeKind Kind;
			internal CmObject Object;
			internal int Hvo;
			internal int Flid;
			internal Type ValueType;
			internal object OldValue;
			internal object NewValue;
			internal XElement Xml;
		}

		private readonly LcmCache m_cache;
		private List<Change> m_current;
		private readonly Stack<List<Change>> m_undoStack = new Stack<List<Change>>();
		private readonly Stack<List<Change>> m_redoStack = new Stack<List<Change>>();

		internal UnitOfWorkService(LcmCache cache)
		{
			m_cache = cache;
		}

		#region Units
		internal void Begin()
		{
			if (m_current != null)
				throw new InvalidOperationException("A unit of work is already open.");
			m_current = new List<Change>();
		}

		internal void End()
		{
			if (m_current == null)
				throw new InvalidOperationException("No unit of work is open.");
			if (m_current.Count > 0)
			{
				m_undoStack.Push(m_current);
				m_redoStack.Clear();
			}
			m_current = null;
		}

		internal bool CanUndo => m_undoStack.Count > 0;

		internal bool CanRedo => m_redoStack.Count > 0;

		/// <summary>
		/// Brings back the objects the unit deleted, writes every old value back (last change
		/// first) and takes away the objects the unit made.
		/// </summary>
		internal void Undo()
		{
			var unit = Take(m_undoStack);
			var deleted = unit.Where(c => c.Kind == ChangeKind.Deleted).ToList();
			foreach (var change in deleted)
				change.Object.Revive(change.Hvo);
			var loadingServices = m_cache.MakeLoadingServices();
			foreach (var change in deleted)
				change.Object.LoadFromXml(change.Xml, loadingServices);
			foreach (var change in deleted)
				change.Object.RestoreIncomingRefsOnOutgoingRefs();
			for (int i = unit.Count - 1; i >= 0; i--)
				Apply(unit[i], unit[i].OldValue, unit[i].NewValue);
			foreach (var change in unit.Where(c => c.Kind == ChangeKind.Created).Reverse())
			{
				change.Object.ClearIncomingRefsOnOutgoingRefs();
				change.Object.MarkDeleted();
			}
			m_redoStack.Push(unit);
		}

		/// <summary>
		/// Brings back the objects the unit made, writes every new value again and deletes again
		/// what the unit deleted.
		/// </summary>
		internal void Redo()
		{
			var unit = Take(m_redoStack);
			foreach (var change in unit.Where(c => c.Kind == ChangeKind.Created))
			{
				change.Object.Revive(change.Hvo);
				change.Object.RestoreIncomingRefsOnOutgoingRefs();
			}
			foreach (var change in unit)
				Apply(change, change.NewValue, change.OldValue);
			foreach (var change in unit.Where(c => c.Kind == ChangeKind.Deleted))
			{
				change.Object.ClearIncomingRefsOnOutgoingRefs();
				change.Object.MarkDeleted();
			}
			m_undoStack.Push(unit);
		}

		private List<Change> Take(Stack<List<Change>> stack)
		{
			if (m_current != null)
				throw new InvalidOperationException("A unit of work is open.");
			if (stack.Count == 0)
				throw new InvalidOperationException("There is nothing to undo or redo.");
			return stack.Pop();
		}

		/// <summary>
		/// Writes value into the changed field without recording it; guids become their objects.
		/// An owning atomic value gets its owner back; a reference moves the incoming references.
		/// A multi-string value is the alternative of its writing system.
		/// </summary>
		private void Apply(Change change, object value, object replaced)
		{
			if (change.Kind == ChangeKind.ModifiedMulti)
			{
				var tss = (ITsString)value;
				change.Object.GetMultiString(change.Flid).set_String(tss.WritingSystem, tss);
				return;
			}
			if (change.Kind != ChangeKind.Modified && change.Kind != ChangeKind.ModifiedRef)
				return;
			if (change.ValueType != typeof(Guid))
			{
				change.Object.SetValue(change.Flid, value, change.ValueType, false);
				return;
			}
			var target = (CmObject)ObjectFor((Guid)value);
			change.Object.SetValue(change.Flid, target, typeof(ICmObject), false);
			if (change.Kind == ChangeKind.Modified)
			{
				target?.SetOwnerDirect(change.Object, change.Flid);
				return;
			}
			((ICmObjectInternal)ObjectFor((Guid)replaced))?.RemoveIncomingRef(change.Object);
			((ICmObjectInternal)target)?.AddIncomingRef(change.Object);
		}

		private ICmObject ObjectFor(Guid guid)
		{
			return guid == Guid.Empty ? null : m_cache.GetObject(guid);
		}
		#endregion

		#region IUnitOfWorkService
		private void Record(Change change)
		{
			if (m_current == null)
				return;
			change.Hvo = change.Object.Hvo;
			m_current.Add(change);
		}

		public void RegisterObjectAsModified<T>(ICmObject obj, int flid, T oldValue, T newValue)
		{
			Record(new Change { Kind = ChangeKind.Modified, Object = (CmObject)obj, Flid = flid, ValueType = typeof(T), OldValue = oldValue, NewValue = newValue });
		}

		public void RegisterObjectAsModifiedRef(ICmObject obj, int flid, Guid oldValue, Guid newValue)
		{
			Record(new Change { Kind = ChangeKind.ModifiedRef, Object = (CmObject)obj, Flid = flid, ValueType = typeof(Guid), OldValue = oldValue, NewValue = newValue });
		}

		public void RegisterMultiStringModified(ICmObject obj, int flid, ITsString oldValue, ITsString newValue)
		{
			Record(new Change { Kind = ChangeKind.ModifiedMulti, Object = (CmObject)obj, Flid = flid, OldValue = oldValue, NewValue = newValue });
		}

		public void RegisterObjectAsCreated(ICmObject obj)
		{
			Record(new Change { Kind = ChangeKind.Created, Object = (CmObject)obj });
		}

		public void RegisterObjectAsDeleted(ICmObject obj, XElement xml)
		{
			Record(new Change { Kind = ChangeKind.Deleted, Object = (CmObject)obj, Xml = xml });
		}
		#endregion
	}
}
