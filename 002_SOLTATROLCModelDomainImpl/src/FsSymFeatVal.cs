using System.Collections.Generic;
using SOLTATRO.LCModel.Infrastructure;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary>
	/// Partial class for FsSymFeatVal
	/// </summary>
	[ModelClass(65, "IFsSymFeatVal")]
	internal partial class FsSymFeatVal
	{
		/// <summary>
		/// Filled during deletion and emptied once the closed values are deleted, so it holds
		/// nothing between deletions.
		/// </summary>
		private List<ICmObject> m_backrefsToDelete;

		/// <summary>
		/// Short Name -- a regular string of the name field.
		/// </summary>
		public override string ShortName => ShortNameTSS.Text;

		/// <summary>
		/// Short Name -- the best analysis alternative of the name field.
		/// </summary>
		public override ITsString ShortNameTSS => Name.BestAnalysisAlternative;

		/// <summary>
		/// Initialize with abbreviation and name.
		/// </summary>
		/// <param name="sAbbrev">The abbreviation</param>
		/// <param name="sName">The full name</param>
		public void SimpleInit(string sAbbrev, string sName)
		{
			// Every analysis writing system gets the abbreviation and the name.
			foreach (var ws in Services.WritingSystems.AnalysisWritingSystems)
			{
				Abbreviation.set_String(ws.Handle, TsStringUtils.MakeString(sAbbrev, ws.Handle));
				Name.set_String(ws.Handle, TsStringUtils.MakeString(sName, ws.Handle));
			}
			// A freshly initialized value always shows in the gloss.
			ShowInGloss = true;
		}

		/// <summary>
		/// Deletion of this value deletes the closed values that refer to it.
		/// </summary>
		protected override void OnBeforeObjectDeleted()
		{
			base.OnBeforeObjectDeleted();
			// Referrers are collected into a list before any are deleted, so the loop over
			// ReferringObjects does not run while deletions change it.
			CollectDefunctReferringObjects();
			DeleteDefunctReferringObjects();
		}

		private void CollectDefunctReferringObjects()
		{
			// Reuses the list from an earlier deletion rather than allocating another.
			if (m_backrefsToDelete == null)
				m_backrefsToDelete = new List<ICmObject>();
			else
				m_backrefsToDelete.Clear();
			foreach (ICmObject item in ReferringObjects)
			{
				// these are all the things that could have a really dodgy value if the value they refer to gets deleted.
				if (item is IFsClosedValue)
					m_backrefsToDelete.Add(item);
			}
		}

		/// <summary>
		/// Do the deletion of the closed values that reference this value.
		/// </summary>
		private void DeleteDefunctReferringObjects()
		{
			// Null when no collection has run yet, in which case there is nothing to delete.
			if (m_backrefsToDelete != null)
			{
				foreach (ICmObject item in m_backrefsToDelete)
				{
					// some references may have been deleted as side effects already.
					if (item.IsValidObject)
						item.Delete();
				}
				// Clearing drops the references to deleted objects.
				m_backrefsToDelete.Clear();
			}
		}
	}
}
