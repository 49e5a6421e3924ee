namespace SOLTATRO.LCModel.DomainServices
{
	public static class WritingSystemServices
	{
		/// <summary>
		/// The handle of the writing system a label names: "best analysis" is the default analysis
		/// writing system (no object's alternatives are weighed); any other label is taken as an id.
		/// </summary>
		public static int InterpretWsLabel(LcmCache cache, string label, object wsDefault, int hvoObj, int flid, object currentWs)
		{
			var wss = cache.ServiceLocator.WritingSystems;
			return label == "best analysis" ? wss.DefaultAnalysisWritingSystem.Handle : wss.GetWsFromStr(label);
		}
	}
}
