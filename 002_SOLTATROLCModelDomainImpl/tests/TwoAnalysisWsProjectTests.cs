namespace SOLTATRO.LCModel.Tests
{
	/// <summary>
	/// A new project whose analysis writing systems are "en" and "fr", for the tests of the classes
	/// that store strings in several writing systems.
	/// </summary>
	public abstract class TwoAnalysisWsProjectTests
	{
		protected readonly LcmCache m_cache;
		protected readonly LcmServiceLocator m_services;
		protected readonly int m_en;
		protected readonly int m_fr;

		protected TwoAnalysisWsProjectTests()
		{
			m_cache = LcmCache.CreateNewProject("en", "xyz");
			m_services = m_cache.ServiceLocator;
			var wss = m_services.WritingSystems;
			wss.AnalysisWritingSystems.Add(wss.Get("fr"));
			m_en = wss.Get("en").Handle;
			m_fr = wss.Get("fr").Handle;
		}

		protected ILangProject Project => m_cache.LangProject;
	}
}
