using System.Collections.Generic;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.DomainImpl;

namespace SOLTATRO.LCModel
{
	/// <summary>
	/// Gets and sets the fields of any object by field id (flid), through each class's own field
	/// access; setters go through the properties, so they record the change. A flid the class does
	/// not have throws ArgumentException.
	/// </summary>
	public sealed class DomainDataByFlid
	{
		internal DomainDataByFlid()
		{
		}

		public bool GetBoolean(ICmObject obj, int flid) => ((CmObject)obj).GetBool(flid);
		public void SetBoolean(ICmObject obj, int flid, bool value) => ((CmObject)obj).SetValue(flid, value, typeof(bool), true);

		public int GetInteger(ICmObject obj, int flid) => ((CmObject)obj).GetInteger(flid);
		public void SetInteger(ICmObject obj, int flid, int value) => ((CmObject)obj).SetValue(flid, value, typeof(int), true);

		public string GetUnicode(ICmObject obj, int flid) => ((CmObject)obj).GetUnicode(flid);
		public void SetUnicode(ICmObject obj, int flid, string value) => ((CmObject)obj).SetValue(flid, value, typeof(string), true);

		public ITsString GetString(ICmObject obj, int flid) => ((CmObject)obj).GetString(flid);
		public void SetString(ICmObject obj, int flid, ITsString value) => ((CmObject)obj).SetValue(flid, value, typeof(ITsString), true);

		public ITsMultiString GetMultiString(ICmObject obj, int flid) => ((CmObject)obj).GetMultiString(flid);

		/// <summary>The hvo of the object in an atomic property; kNullHvo for none.</summary>
		public int GetObject(ICmObject obj, int flid) => ((CmObject)obj).GetObject(flid);
		public void SetObject(ICmObject obj, int flid, ICmObject value) => ((CmObject)obj).SetValue(flid, value, typeof(ICmObject), true);

		// A vector that was never made reads as empty (size 0, item kNullHvo, index -1, no items)
		// and is not made by reading it.
		public int GetVectorSize(ICmObject obj, int flid) => ((CmObject)obj).GetVectorSize(flid);
		/// <summary>The hvo of the item at index.</summary>
		public int GetVectorItem(ICmObject obj, int flid, int index) => ((CmObject)obj).GetVectorItem(flid, index);
		/// <summary>The index of the object with this hvo; -1 when it is not there.</summary>
		public int GetObjectIndex(ICmObject obj, int flid, int hvo) => ((CmObject)obj).GetObjIndex(flid, hvo);
		public IEnumerable<ICmObject> GetVector(ICmObject obj, int flid) => ((CmObject)obj).GetVector(flid);

		/// <summary>Replaces numberToDelete items from start with thingsToAdd.</summary>
		public void Replace(ICmObject obj, int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
			=> ((CmObject)obj).Replace(flid, start, numberToDelete, thingsToAdd);

		/// <summary>
		/// Makes every object that refers to target refer to replacement instead; target itself as
		/// replacement changes nothing.
		/// </summary>
		public void ReplaceReferences(ICmObject target, ICmObject replacement)
		{
			if (target == replacement)
				return;
			foreach (CmObject referrer in target.ReferringObjects)
				referrer.ReplaceAReferenceCore(target, replacement);
		}

		/// <summary>
		/// The objects obj refers to (not the ones it owns).
		/// </summary>
		public List<ICmObject> ReferencedObjects(ICmObject obj) => ((CmObject)obj).ReferencedObjects();
	}
}
