/*
 * Round-trips a project through Save and Load and compares every kind of property before and
 * after. MakeFullProject builds one object of each domain class, with strings in two analysis
 * writing systems, flags, numbers, enums, and owned and referenced objects. ReadAll flattens the
 * project into a list of plain values and identifies objects by Guid so that two separate caches
 * can be compared. Show turns each entry, including the sorted guid sequences from Guids, into a
 * string for Assert.Equal. A second test checks how a formatted string that was never set loads
 * back through each access path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	/// <summary>
	/// The helpers are static and take the cache explicitly because a test works with two caches,
	/// the saved one and the loaded one.
	/// </summary>
	public class PersistenceTests
	{
		/// <summary>
		/// Looks up the handle for an id such as "en" or "fr" in the given cache's writing-system
		/// factory, so handles are never carried from one cache to another.
		/// </summary>
		private static int Ws(LcmCache cache, string id) => cache.WritingSystemFactory.GetWsFromStr(id);

		/// <summary>
		/// Tags the string with the same writing system as the alternative it is stored under.
		/// </summary>
		private static void Set(LcmCache cache, ITsMultiString multi, string id, string text) => multi.set_String(Ws(cache, id), TsStringUtils.MakeString(text, Ws(cache, id)));

		private static string Text(LcmCache cache, ITsMultiString multi, string id) => multi.get_String(Ws(cache, id)).Text;

		/// <summary>
		/// Renders a formatted string as text@id, for example "main@fr", so its writing system is
		/// part of the comparison.
		/// </summary>
		private static string Str(LcmCache cache, ITsString tss) => tss.Text + "@" + cache.WritingSystemFactory.GetStrFromWs(tss.WritingSystem);

		private static LcmCache SaveAndLoad(LcmCache cache)
		{
			var path = Path.GetTempFileName();
			try
			{
				cache.Save(path);
				return LcmCache.Load(path);
			}
			finally
			{
				File.Delete(path);
			}
		}

		/// <summary>
		/// Makes a project with an object of each domain class and every kind of property set.
		/// </summary>
		private static LcmCache MakeFullProject()
		{
			var cache = LcmCache.CreateNewProject("en", "xyz");
			var sl = cache.ServiceLocator;
			// Adds fr as a second analysis writing system. The round-trip test expects the
			// analysis list to load back as en, fr in that order.
			sl.WritingSystems.AnalysisWritingSystems.Add(sl.WritingSystems.Get("fr"));
			var lp = cache.LangProject;
			var phon = lp.PhonologicalDataOA;

			var agent = sl.GetInstance<ICmAgentFactory>().Create();
			lp.AgentsOC.Add(agent);
			Set(cache, agent.Name, "en", "Parser");
			Set(cache, agent.Name, "fr", "Analyseur");
			agent.StateInformation = "idle";
			agent.Human = true;
			agent.Version = "1.2";
			agent.NotesOA = sl.GetInstance<IStTextFactory>().Create();
			agent.ApprovesOA = sl.GetInstance<ICmAgentEvaluationFactory>().Create();

			var feature = sl.GetInstance<IFsClosedFeatureFactory>().Create();
			lp.FeaturesOC.Add(feature);
			Set(cache, feature.Name, "en", "number");
			Set(cache, feature.Abbreviation, "fr", "nb");
			Set(cache, feature.Description, "en", "how many");
			Set(cache, feature.GlossAbbreviation, "en", "NUM");
			Set(cache, feature.RightGlossSep, "en", ".");
			feature.ShowInGloss = true;
			feature.DisplayToRightOfValues = true;
			feature.CatalogSourceId = "cNumber";
			var value = sl.GetInstance<IFsSymFeatValFactory>().Create();
			feature.ValuesOC.Add(value);
			value.SimpleInit("pl", "plural");
			Set(cache, value.Description, "fr", "plusieurs");
			Set(cache, value.GlossAbbreviation, "en", "PL");
			Set(cache, value.RightGlossSep, "en", "-");
			value.ShowInGloss = true;
			value.CatalogSourceId = "vPlural";
			var defaultValue = sl.GetInstance<IFsClosedValueFactory>().Create();
			// defaultValue is owned by feature through DefaultOA and refers back to feature and
			// value, so feature is both the owner and a reference target.
			feature.DefaultOA = defaultValue;
			defaultValue.FeatureRA = feature;
			defaultValue.ValueRA = value;

			var nc = sl.GetInstance<IPhNaturalClassFactory>().Create();
			phon.NaturalClassesOS.Add(nc);
			Set(cache, nc.Abbreviation, "en", "C");
			var constraint = sl.GetInstance<IPhFeatureConstraintFactory>().Create();
			phon.FeatConstraintsOS.Add(constraint);
			constraint.FeatureRA = feature;
			var phonemeSet = sl.GetInstance<IPhPhonemeSetFactory>().Create();
			phon.PhonemeSetsOS.Add(phonemeSet);
			var phoneme = sl.GetInstance<IPhPhonemeFactory>().Create();
			phonemeSet.PhonemesOC.Add(phoneme);
			var code = sl.GetInstance<IPhCodeFactory>().Create();
			phoneme.CodesOS.Add(code);
			Set(cache, code.Representation, "xyz", "p");
			var rule = sl.GetInstance<IPhSegmentRuleFactory>().Create();
			phon.PhonRulesOS.Add(rule);
			var contextNC = sl.GetInstance<IPhSimpleContextNCFactory>().Create();
			phon.ContextsOS.Add(contextNC);
			contextNC.FeatureStructureRA = nc;
			contextNC.PlusConstrRS.Add(constraint);
			Assert.Equal(0, contextNC.MinusConstrRS.Count); // made, and left empty
			var contextSeg = sl.GetInstance<IPhSimpleContextSegFactory>().Create();
			phon.ContextsOS.Add(contextSeg);
			contextSeg.FeatureStructureRA = phoneme;
			// The third context is checked after loading only by its type, as IPhVariable.
			phon.ContextsOS.Add(sl.GetInstance<IPhVariableFactory>().Create());

			var template = sl.GetInstance<IMoInflAffixTemplateFactory>().Create();
			lp.AffixTemplatesOC.Add(template);
			var slot = sl.GetInstance<IMoInflAffixSlotFactory>().Create();
			lp.AffixSlotsOC.Add(slot);
			var form = sl.GetInstance<IMoAffixFormFactory>().Create();
			lp.AffixFormsOC.Add(form);
			var templateApp = sl.GetInstance<IMoInflTemplateAppFactory>().Create();
			lp.InflTemplateAppsOC.Add(templateApp);
			templateApp.TemplateRA = template;
			var slotApp = sl.GetInstance<IMoInflAffixSlotAppFactory>().Create();
			templateApp.SlotAppsOS.Add(slotApp);
			slotApp.SlotRA = slot;
			slotApp.AffixFormRA = form;
			var ruleApp = sl.GetInstance<IMoPhonolRuleAppFactory>().Create();
			lp.PhonolRuleAppsOC.Add(ruleApp);
			ruleApp.RuleRA = rule;
			ruleApp.VacuousApp = true;

			var gloss = sl.GetInstance<IMoGlossItemFactory>().Create();
			lp.GlossItemsOC.Add(gloss);
			Set(cache, gloss.Name, "en", "person");
			Set(cache, gloss.Abbreviation, "en", "pers");
			gloss.Type = 3;
			gloss.AfterSeparator = ".";
			gloss.ComplexNameSeparator = ":";
			gloss.ComplexNameFirst = true;
			gloss.Status = true;
			gloss.EticID = "e7";
			gloss.FeatStructFragOA = sl.GetInstance<IFsFeatStrucFactory>().Create();
			var subGloss = sl.GetInstance<IMoGlossItemFactory>().Create();
			gloss.GlossItemsOS.Add(subGloss);
			Set(cache, subGloss.Name, "en", "first");
			// The reference points at the item's own owned child, so a reference to an owned
			// object must also survive the round trip.
			gloss.TargetRA = subGloss;

			var publication = sl.GetInstance<IPublicationFactory>().Create();
			lp.PublicationsOC.Add(publication);
			publication.Name = "Dictionary";
			// Uses fr, not the default analysis writing system, so that a non-default writing
			// system must survive.
			publication.Description = TsStringUtils.MakeString("main", Ws(cache, "fr"));
			publication.PageHeight = 11;
			publication.PageWidth = 8;
			publication.IsLandscape = true;
			publication.GutterMargin = 2;
			publication.GutterLoc = 1;
			publication.FootnoteSepWidth = 3;
			publication.PaperHeight = 12;
			publication.PaperWidth = 9;
			publication.BindingEdge = BindingSide.Right;
			publication.SheetLayout = MultiPageLayout.kBooklet;
			publication.SheetsPerSig = 4;
			publication.BaseFontSize = 10;
			publication.BaseLineSpacing = 14;
			var division = sl.GetInstance<IPubDivisionFactory>().Create();
			publication.DivisionsOS.Add(division);
			division.DifferentFirstHF = true;
			division.DifferentEvenHF = true;
			division.StartAt = DivisionStartOption.OddPage;
			division.NumColumns = 2;
			division.HFSetOA = sl.GetInstance<IPubHFSetFactory>().Create();
			var layout = sl.GetInstance<IPubPageLayoutFactory>().Create();
			division.PageLayoutOA = layout;
			layout.Name = "Wide";
			layout.Description = TsStringUtils.MakeString("wide margins", Ws(cache, "en"));
			layout.MarginTop = 5;
			layout.MarginBottom = 6;
			layout.MarginInside = 7;
			layout.MarginOutside = 8;
			layout.PosHeader = 9;
			layout.PosFooter = 10;
			layout.IsBuiltIn = true;
			layout.IsModified = true;
			return cache;
		}

		/// <summary>
		/// Sorted so that the order of ReferringObjects or of a sequence does not affect the
		/// result. Each Guid is boxed to object so the result is an IEnumerable&lt;object&gt; and
		/// takes the joining branch of Show, which a sequence of Guid would not.
		/// </summary>
		private static IEnumerable<object> Guids(IEnumerable<ICmObject> objects) => objects.Select(o => (object)o.Guid).OrderBy(g => g);

		/// <summary>
		/// Every property of the project read through the typed properties, as plain values (objects by guid).
		/// </summary>
		private static List<object> ReadAll(LcmCache cache)
		{
			// Every lookup uses Single or a fixed index (contextNC was added first, contextSeg
			// second), so ReadAll fails unless the project has exactly the shape MakeFullProject
			// builds.
			var lp = cache.LangProject;
			var phon = lp.PhonologicalDataOA;
			var agent = lp.AgentsOC.Single();
			var feature = (IFsClosedFeature)lp.FeaturesOC.Single();
			var value = feature.ValuesOC.Single();
			var defaultValue = (IFsClosedValue)feature.DefaultOA;
			var contextNC = (IPhSimpleContextNC)phon.ContextsOS[0];
			var contextSeg = (IPhSimpleContextSeg)phon.ContextsOS[1];
			var templateApp = lp.InflTemplateAppsOC.Single();
			var slotApp = templateApp.SlotAppsOS.Single();
			var ruleApp = lp.PhonolRuleAppsOC.Single();
			var gloss = lp.GlossItemsOC.Single();
			var publication = lp.PublicationsOC.Single();
			var division = publication.DivisionsOS.Single();
			var layout = division.PageLayoutOA;
			// Entries that were never set, such as agent.DisapprovesOA and slotApp.AffixMsaRA, are
			// expected as null on both sides. The phoneme and abbreviation lists are joined into
			// single strings.
			return new List<object>
			{
				lp.Guid, phon.Guid, phon.Owner.Guid,
				agent.Guid, agent.Owner.Guid, Text(cache, agent.Name, "en"), Text(cache, agent.Name, "fr"), agent.StateInformation, agent.Human, agent.Version,
				agent.NotesOA.Guid, agent.NotesOA.Owner.Guid, agent.ApprovesOA.Guid, agent.DisapprovesOA,
				feature.Guid, Text(cache, feature.Name, "en"), Text(cache, feature.Abbreviation, "fr"), Text(cache, feature.Description, "en"),
				Text(cache, feature.GlossAbbreviation, "en"), Text(cache, feature.RightGlossSep, "en"), feature.ShowInGloss, feature.DisplayToRightOfValues, feature.CatalogSourceId,
				defaultValue.Guid, defaultValue.Owner.Guid, defaultValue.FeatureRA.Guid, defaultValue.ValueRA.Guid,
				value.Guid, value.Owner.Guid, Text(cache, value.Name, "en"), Text(cache, value.Abbreviation, "fr"), Text(cache, value.Description, "fr"),
				Text(cache, value.GlossAbbreviation, "en"), Text(cache, value.RightGlossSep, "en"), value.ShowInGloss, value.CatalogSourceId,
				string.Join(" ", phon.AllPhonemes()), string.Join(" ", phon.AllNaturalClassAbbrs()), phon.EnvironmentsOS.Count, phon.PhonRuleFeatsOA.PossibilitiesOS.Count,
				phon.ContextsOS.Count, phon.ContextsOS[2] is IPhVariable,
				contextNC.FeatureStructureRA.Guid, Guids(contextNC.PlusConstrRS), contextNC.MinusConstrRS.Count, phon.FeatConstraintsOS.Single().FeatureRA.Guid,
				contextSeg.FeatureStructureRA.Guid,
				templateApp.TemplateRA.Guid, slotApp.Guid, slotApp.Owner.Guid, slotApp.SlotRA.Guid, slotApp.AffixFormRA.Guid, slotApp.AffixMsaRA,
				ruleApp.RuleRA.Guid, ruleApp.VacuousApp,
				Text(cache, gloss.Name, "en"), Text(cache, gloss.Abbreviation, "en"), gloss.Type, gloss.AfterSeparator, gloss.ComplexNameSeparator,
				gloss.ComplexNameFirst, gloss.Status, gloss.EticID, gloss.FeatStructFragOA.Guid, Guids(gloss.GlossItemsOS), gloss.TargetRA.Guid, Text(cache, gloss.TargetRA.Name, "en"),
				publication.Name, Str(cache, publication.Description), publication.PageHeight, publication.PageWidth, publication.IsLandscape,
				publication.GutterMargin, publication.GutterLoc, publication.FootnoteSepWidth, publication.PaperHeight, publication.PaperWidth,
				publication.BindingEdge, publication.IsLeftBound, publication.SheetLayout, publication.SheetsPerSig, publication.BaseFontSize, publication.BaseLineSpacing,
				division.Guid, division.Owner.Guid, division.DifferentFirstHF, division.DifferentEvenHF, division.StartAt, division.NumColumns, division.HFSetOA.Guid,
				layout.Guid, layout.Owner.Guid, layout.Name, Str(cache, layout.Description), layout.MarginTop, layout.MarginBottom, layout.MarginInside,
				layout.MarginOutside, layout.PosHeader, layout.PosFooter, layout.IsBuiltIn, layout.IsModified,
				// incoming references
				Guids(feature.ReferringObjects), Guids(value.ReferringObjects), Guids(phon.NaturalClassesOS.Single().ReferringObjects), Guids(phon.FeatConstraintsOS.Single().ReferringObjects),
				Guids(contextSeg.FeatureStructureRA.ReferringObjects), Guids(templateApp.TemplateRA.ReferringObjects), Guids(slotApp.SlotRA.ReferringObjects),
				Guids(ruleApp.RuleRA.ReferringObjects), Guids(gloss.TargetRA.ReferringObjects),
			};
		}

		[Fact]
		public void SavedProjectLoadsBackWithEveryKindOfProperty()
		{
			var cache = MakeFullProject();
			// Read before saving, so the expected values come from the in-memory objects.
			var expected = ReadAll(cache);
			var loaded = SaveAndLoad(cache);

			Assert.NotSame(cache, loaded);
			// Show turns null, booleans, enums and guid sequences into text, so the two lists
			// compare entry by entry as strings.
			Assert.Equal(expected.Select(Show), ReadAll(loaded).Select(Show));
			Assert.Equal(new[] { "en", "fr" }, loaded.ServiceLocator.WritingSystems.AnalysisWritingSystems.Select(ws => ws.Id));
		}

		/// <summary>
		/// A sequence becomes its comma-joined items, null becomes "null", and anything else
		/// becomes its ToString.
		/// </summary>
		private static string Show(object value) => value is IEnumerable<object> ? string.Join(",", (IEnumerable<object>)value) : value?.ToString() ?? "null";

		[Fact]
		public void UnsetFormattedStringLoadsBackUnset()
		{
			var cache = LcmCache.CreateNewProject("en", "xyz");
			var sl = cache.ServiceLocator;
			var publication = sl.GetInstance<IPublicationFactory>().Create();
			cache.LangProject.PublicationsOC.Add(publication);
			var division = sl.GetInstance<IPubDivisionFactory>().Create();
			publication.DivisionsOS.Add(division);
			// The layout is created, but its Description is never set, just like the
			// publication's.
			division.PageLayoutOA = sl.GetInstance<IPubPageLayoutFactory>().Create();
			var loaded = SaveAndLoad(cache);

			var loadedPublication = loaded.LangProject.PublicationsOC.Single();
			var loadedLayout = loadedPublication.DivisionsOS.Single().PageLayoutOA;
			int userWs = loaded.WritingSystemFactory.UserWs;
			// Through the typed property, an unset description reads as the empty string in the
			// user writing system.
			foreach (var description in new[] { loadedPublication.Description, loadedLayout.Description })
				Assert.Equal(TsStringUtils.EmptyString(userWs), description);
			// Through DomainDataByFlid, the same unset field reads as null. 42002 is the id that
			// DataAccessTests names kflidPubDescription.
			Assert.Null(loaded.DomainDataByFlid.GetString(loadedPublication, 42002));
			Assert.Null(loaded.DomainDataByFlid.GetString(loadedLayout, PubPageLayoutTags.kflidDescription));
		}
	}
}
