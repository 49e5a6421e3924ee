using System.Collections.Generic;
using System.Linq;
using System.Text;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary>
	/// The alternatives of a multi-string property, one per writing system.
	/// </summary>
	internal abstract class MultiAccessor : IMultiUnicode
	{
		protected readonly CmObject m_owner;
		protected readonly int m_flid;
		private readonly Dictionary<int, ITsString> m_strings = new Dictionary<int, ITsString>();

		protected MultiAccessor(ICmObject owner, int flid)
		{
			m_owner = (CmObject)owner;
			m_flid = flid;
		}

		internal ICmObject Owner => m_owner;

		internal IEnumerable<KeyValuePair<int, ITsString>> Alternatives => m_strings;

		public ITsString get_String(int ws)
		{
			lock (m_owner.SyncRoot)
			{
				ITsString tss;
				return m_strings.TryGetValue(ws, out tss) ? tss : TsStringUtils.EmptyString(ws);
			}
		}

		/// <summary>
		/// Sets the alternative and records its old and new string; an equal string records nothing.
		/// </summary>
		public void set_String(int ws, ITsString tss)
		{
			var oldValue = get_String(ws);
			SetAlternative(ws, tss == null ? null : tss.Text.Normalize(NormalizationForm.FormD));
			var newValue = get_String(ws);
			if (newValue.Text != oldValue.Text)
				m_owner.UowService.RegisterMultiStringModified(m_owner, m_flid, oldValue, newValue);
		}

		/// <summary>
		/// Stores the text as it is (loading, undo and redo), with no record; null or empty removes the
		/// alternative.
		/// </summary>
		internal void SetAlternative(int ws, string text)
		{
			lock (m_owner.SyncRoot)
			{
				if (string.IsNullOrEmpty(text))
					m_strings.Remove(ws);
				else
					m_strings[ws] = TsStringUtils.MakeString(text, ws);
			}
		}

		private WritingSystemManager WritingSystems => m_owner.Services.WritingSystems;

		public ITsString AnalysisDefaultWritingSystem => get_String(WritingSystems.DefaultAnalysisWritingSystem.Handle);

		public ITsString VernacularDefaultWritingSystem => get_String(WritingSystems.DefaultVernacularWritingSystem.Handle);

		public ITsString BestAnalysisAlternative
		{
			get
			{
				return WritingSystems.AnalysisWritingSystems.Select(ws => get_String(ws.Handle)).FirstOrDefault(tss => tss.Text.Length > 0)
					?? AnalysisDefaultWritingSystem;
			}
		}
	}

	internal class MultiUnicodeAccessor : MultiAccessor
	{
		internal MultiUnicodeAccessor(ICmObject owner, int flid) : base(owner, flid)
		{
		}
	}

	internal class MultiStringAccessor : MultiAccessor, IMultiString
	{
		internal MultiStringAccessor(ICmObject owner, int flid) : base(owner, flid)
		{
		}
	}
}
