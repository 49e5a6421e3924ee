using System;
using SOLTATRO.LCModel;
using SOLTATRO.LCModel.Core.Text;

// Makes a project with phonemes and natural classes, renames one in a unit of work and undoes
// it, lists them, saves the project to a file, loads it into a new cache and lists them again.
static class Program
{
	static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: LcmExample.exe PROJECT.xml");
			return 1;
		}
		var cache = LcmCache.CreateNewProject("en", "xyz");
		var services = cache.ServiceLocator;
		int vernWs = services.WritingSystems.DefaultVernacularWritingSystem.Handle;
		int analWs = services.WritingSystems.DefaultAnalysisWritingSystem.Handle;
		var phonData = cache.LangProject.PhonologicalDataOA;
		var phonemeSet = services.GetInstance<IPhPhonemeSetFactory>().Create();
		phonData.PhonemeSetsOS.Add(phonemeSet);
		foreach (var code in new[] { "p", "t", "k", "a", "i" })
		{
			var phoneme = services.GetInstance<IPhPhonemeFactory>().Create();
			phonemeSet.PhonemesOC.Add(phoneme);
			var phCode = services.GetInstance<IPhCodeFactory>().Create();
			phoneme.CodesOS.Add(phCode);
			phCode.Representation.set_String(vernWs, TsStringUtils.MakeString(code, vernWs));
		}
		foreach (var abbreviation in new[] { "C", "V" })
		{
			var naturalClass = services.GetInstance<IPhNaturalClassFactory>().Create();
			phonData.NaturalClassesOS.Add(naturalClass);
			naturalClass.Abbreviation.set_String(analWs, TsStringUtils.MakeString(abbreviation, analWs));
		}
		// A unit of work renames the first natural class; undoing it brings the old abbreviation back.
		cache.BeginUnitOfWork();
		phonData.NaturalClassesOS[0].Abbreviation.set_String(analWs, TsStringUtils.MakeString("Cons", analWs));
		cache.EndUnitOfWork();
		Console.WriteLine("renamed: " + string.Join(" ", phonData.AllNaturalClassAbbrs()));
		cache.Undo();
		Print(cache);
		cache.Save(args[0]);
		Console.WriteLine("saved to " + args[0] + " and loaded back:");
		Print(LcmCache.Load(args[0]));
		return 0;
	}

	static void Print(LcmCache cache)
	{
		var phonData = cache.LangProject.PhonologicalDataOA;
		Console.WriteLine("phonemes: " + string.Join(" ", phonData.AllPhonemes()));
		Console.WriteLine("natural classes: " + string.Join(" ", phonData.AllNaturalClassAbbrs()));
	}
}
