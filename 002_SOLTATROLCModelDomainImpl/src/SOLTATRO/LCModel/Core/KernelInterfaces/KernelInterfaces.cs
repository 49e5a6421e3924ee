namespace SOLTATRO.LCModel.Core.KernelInterfaces
{
	/// <summary>
	/// A string in one writing system. Two strings are equal when their text and writing system are.
	/// </summary>
	public interface ITsString
	{
		string Text { get; }
		int WritingSystem { get; }
	}

	/// <summary>
	/// A string property that holds one alternative per writing system.
	/// </summary>
	public interface ITsMultiString
	{
		/// <summary>The alternative in ws; an empty string in ws when there is none.</summary>
		ITsString get_String(int ws);
		/// <summary>Sets (NFD) or, with null or an empty string, removes the alternative in ws.</summary>
		void set_String(int ws, ITsString tss);
	}

	public interface IMultiUnicode : ITsMultiString
	{
		ITsString AnalysisDefaultWritingSystem { get; }
		ITsString VernacularDefaultWritingSystem { get; }
		/// <summary>The first non-empty alternative among the analysis writing systems, default first.</summary>
		ITsString BestAnalysisAlternative { get; }
	}

	public interface IMultiString : IMultiUnicode
	{
	}

	/// <summary>
	/// Maps writing system ids to the integer handles that strings carry.
	/// </summary>
	public interface ILgWritingSystemFactory
	{
		/// <summary>The writing system of the user interface.</summary>
		int UserWs { get; }
		/// <summary>The handle of the writing system with this id, made on first use.</summary>
		int GetWsFromStr(string id);
		string GetStrFromWs(int ws);
	}
}
