/*
 * Covers the phonological data object. It tests listing phoneme codes and natural-class
 * abbreviations, keeping the rule-feature list in step with a given set of objects, and the
 * reference rules of the two simple context kinds. The helpers add natural classes, phoneme sets,
 * phonemes with codes and feature constraints under PhonData, and always give each object an owner
 * so it can be referenced. A null name, abbreviation or code argument leaves that string unset,
 * which the listing tests use to show that empty entries are skipped.
 */
using System;
using System.IO;
using System.Linq;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	public class PhonologyTests
	{
		private readonly LcmCache m_cache = LcmCache.CreateNewProject("en", "xyz");

		/// <summary>
		/// Read through the project on each use.
		/// </summary>
		private IPhPhonData PhonData => m_cache.LangProject.PhonologicalDataOA;

		private int AnalysisWs => m_cache.ServiceLocator.WritingSystems.DefaultAnalysisWritingSystem.Handle;

		private T Factory<T>() where T : class => m_cache.ServiceLocator.GetInstance<T>();

		/// <summary>
		/// Both strings go into the default analysis writing system; null leaves that alternative
		/// unset.
		/// </summary>
		private IPhNaturalClass AddNaturalClass(string name, string abbreviation)
		{
			int ws = AnalysisWs;
			var nc = Factory<IPhNaturalClassFactory>().Create();
			PhonData.NaturalClassesOS.Add(nc);
			if (name != null)
				nc.Name.set_String(ws, TsStringUtils.MakeString(name, ws));
			if (abbreviation != null)
				nc.Abbreviation.set_String(ws, TsStringUtils.MakeString(abbreviation, ws));
			return nc;
		}

		/// <summary>
		/// Each argument adds one PhCode in order, even when it is null, so a null argument makes a
		/// code with no Representation. Codes are set in the default vernacular writing system.
		/// </summary>
		private IPhPhoneme AddPhoneme(IPhPhonemeSet set, params string[] codes)
		{
			int ws = m_cache.ServiceLocator.WritingSystems.DefaultVernacularWritingSystem.Handle;
			var phoneme = Factory<IPhPhonemeFactory>().Create();
			set.PhonemesOC.Add(phoneme);
			foreach (var code in codes)
			{
				var phCode = Factory<IPhCodeFactory>().Create();
				phoneme.CodesOS.Add(phCode);
				if (code != null)
					phCode.Representation.set_String(ws, TsStringUtils.MakeString(code, ws));
			}
			return phoneme;
		}

		private IPhPhonemeSet AddPhonemeSet()
		{
			var set = Factory<IPhPhonemeSetFactory>().Create();
			PhonData.PhonemeSetsOS.Add(set);
			return set;
		}

		private IPhFeatureConstraint AddConstraint()
		{
			var constraint = Factory<IPhFeatureConstraintFactory>().Create();
			PhonData.FeatConstraintsOS.Add(constraint);
			return constraint;
		}

		/// <summary>
		/// A new array on every access, in the order of PossibilitiesOS, so it reflects the list
		/// after each rebuild or removal.
		/// </summary>
		private IPhPhonRuleFeat[] RuleFeats =>
			PhonData.PhonRuleFeatsOA.PossibilitiesOS.Cast<IPhPhonRuleFeat>().ToArray();

		/// <summary>
		/// Saves to a temporary file and loads a separate cache from it. The file is removed in the
		/// finally block.
		/// </summary>
		private LcmCache SaveAndLoad()
		{
			var path = Path.GetTempFileName();
			try
			{
				m_cache.Save(path);
				return LcmCache.Load(path);
			}
			finally
			{
				File.Delete(path);
			}
		}

		#region PhPhonData
		[Fact]
		public void AllPhonemesListsEveryCodeOfEverySetLeavingOutEmptyOnes()
		{
			var set1 = AddPhonemeSet();
			// The null makes an empty code, which AllPhonemes skips. Codes come set by set and
			// phoneme by phoneme, giving p, ph, t, then a.
			AddPhoneme(set1, "p", null, "ph");
			AddPhoneme(set1, "t");
			AddPhoneme(AddPhonemeSet(), "a");

			Assert.Equal(new[] { "p", "ph", "t", "a" }, PhonData.AllPhonemes());
		}

		[Fact]
		public void AllNaturalClassAbbrsListsTheAnalysisAbbreviationsLeavingOutEmptyOnes()
		{
			AddNaturalClass("consonants", "C");
			// The class with no abbreviation is left out, so the result is C, V.
			AddNaturalClass("nothing", null);
			AddNaturalClass("vowels", "V");

			Assert.Equal(new[] { "C", "V" }, PhonData.AllNaturalClassAbbrs());
		}

		[Fact]
		public void RebuildPhonRuleFeatsRenamesListedFeaturesAndAddsNewMembers()
		{
			var consonants = AddNaturalClass("consonants", "C");
			PhonData.RebuildPhonRuleFeats(new ICmObject[] { consonants });
			// The rename happens after the first build. The second build must carry "obstruents"
			// onto the existing feature, and that feature's Abbreviation also takes the item's
			// name rather than its "C" abbreviation.
			consonants.Name.set_String(AnalysisWs, TsStringUtils.MakeString("obstruents", AnalysisWs));
			var environment = Factory<IPhEnvironmentFactory>().Create();
			PhonData.EnvironmentsOS.Add(environment);
			environment.Name.set_String(AnalysisWs, TsStringUtils.MakeString("word-final", AnalysisWs));

			PhonData.RebuildPhonRuleFeats(new ICmObject[] { consonants, environment });

			// Features follow the order of the list passed in, and each refers to its item through
			// ItemRA.
			Assert.Equal(new ICmObject[] { consonants, environment }, RuleFeats.Select(f => f.ItemRA));
			Assert.Equal(new[] { "obstruents", "word-final" }, RuleFeats.Select(f => f.Name.BestAnalysisAlternative.Text));
			Assert.Equal(new[] { "obstruents", "word-final" }, RuleFeats.Select(f => f.Abbreviation.BestAnalysisAlternative.Text));
			Assert.Contains(RuleFeats[0], consonants.ReferringObjects);
		}

		[Fact]
		public void RebuildPhonRuleFeatsRemovesEveryFeatureWhoseItemWasDeleted()
		{
			var a = AddNaturalClass("a", null);
			var b = AddNaturalClass("b", null);
			var c = AddNaturalClass("c", null);
			PhonData.RebuildPhonRuleFeats(new ICmObject[] { a, b, c });
			var feats = RuleFeats;
			// Two of the three items are deleted before rebuilding. The rebuild with only c must
			// delete their features, not keep them with a null ItemRA.
			a.Delete();
			b.Delete();

			PhonData.RebuildPhonRuleFeats(new ICmObject[] { c });

			Assert.Equal(new ICmObject[] { c }, RuleFeats.Select(f => f.ItemRA));
			Assert.False(feats[0].IsValidObject);
			Assert.False(feats[1].IsValidObject);
		}

		[Fact]
		public void RemovePhonRuleFeatRemovesTheFeatureOfTheObject()
		{
			var consonants = AddNaturalClass("consonants", "C");
			var vowels = AddNaturalClass("vowels", "V");
			PhonData.RebuildPhonRuleFeats(new ICmObject[] { consonants, vowels });
			var feat = RuleFeats[0];

			// Deletes the feature that refers to consonants, which also clears consonants'
			// ReferringObjects.
			PhonData.RemovePhonRuleFeat(consonants);

			Assert.Equal(new ICmObject[] { vowels }, RuleFeats.Select(f => f.ItemRA));
			Assert.False(feat.IsValidObject);
			Assert.Empty(consonants.ReferringObjects);
		}

		[Fact]
		public void RemovePhonRuleFeatWithNoMatchingFeatureChangesNothing()
		{
			var consonants = AddNaturalClass("consonants", "C");
			var vowels = AddNaturalClass("vowels", "V");
			PhonData.RebuildPhonRuleFeats(new ICmObject[] { consonants });

			// vowels has no feature, so nothing changes.
			PhonData.RemovePhonRuleFeat(vowels);

			Assert.Equal(new ICmObject[] { consonants }, RuleFeats.Select(f => f.ItemRA));
		}
		#endregion

		#region Contexts
		[Fact]
		public void NaturalClassContextRefersToItsClassAndConstraints()
		{
			var nc = AddNaturalClass("consonants", "C");
			var plus = AddConstraint();
			var minus = AddConstraint();
			var context = Factory<IPhSimpleContextNCFactory>().Create();
			PhonData.ContextsOS.Add(context);

			context.FeatureStructureRA = nc;
			context.PlusConstrRS.Add(plus);
			context.MinusConstrRS.Add(minus);

			// The context is owned by PhonData through ContextsOS, and each of its three
			// references lists it once on its target.
			Assert.Same(PhonData, context.Owner);
			Assert.Equal(new ICmObject[] { context }, nc.ReferringObjects);
			Assert.Equal(new ICmObject[] { context }, plus.ReferringObjects);
			Assert.Equal(new ICmObject[] { context }, minus.ReferringObjects);
			// Saved and loaded, MinusConstrRS comes back (the persistence test leaves it empty).
			var loaded = (IPhSimpleContextNC)SaveAndLoad().LangProject.PhonologicalDataOA.ContextsOS.Single();
			Assert.Equal(new[] { minus.Guid }, loaded.MinusConstrRS.Select(c => c.Guid));
		}

		[Fact]
		public void DeletingTheTargetsOfANaturalClassContextClearsItsReferences()
		{
			var nc = AddNaturalClass("consonants", "C");
			var plus = AddConstraint();
			var other = AddConstraint();
			var minus = AddConstraint();
			var context = Factory<IPhSimpleContextNCFactory>().Create();
			PhonData.ContextsOS.Add(context);
			context.FeatureStructureRA = nc;
			context.PlusConstrRS.Add(plus);
			context.PlusConstrRS.Add(other);
			context.MinusConstrRS.Add(minus);

			// Deleting the natural class nulls the atomic reference. Deleting a constraint removes
			// only its own entry from a reference sequence, so other stays in PlusConstrRS.
			nc.Delete();
			plus.Delete();
			minus.Delete();

			Assert.Null(context.FeatureStructureRA);
			Assert.Equal(new[] { other }, context.PlusConstrRS);
			Assert.Empty(context.MinusConstrRS);
		}

		[Fact]
		public void DeletingAContextDropsItsReferences()
		{
			var nc = AddNaturalClass("consonants", "C");
			var constraint = AddConstraint();
			var phoneme = AddPhoneme(AddPhonemeSet(), "p");
			var ncContext = Factory<IPhSimpleContextNCFactory>().Create();
			var segContext = Factory<IPhSimpleContextSegFactory>().Create();
			PhonData.ContextsOS.Add(ncContext);
			PhonData.ContextsOS.Add(segContext);
			ncContext.FeatureStructureRA = nc;
			ncContext.PlusConstrRS.Add(constraint);
			// The same constraint sits in both sequences. Its ReferringObjects is empty after the
			// deletion, so both entries are dropped.
			ncContext.MinusConstrRS.Add(constraint);
			segContext.FeatureStructureRA = phoneme;

			ncContext.Delete();
			segContext.Delete();

			Assert.Empty(PhonData.ContextsOS);
			Assert.Empty(nc.ReferringObjects);
			Assert.Empty(constraint.ReferringObjects);
			Assert.Empty(phoneme.ReferringObjects);
		}

		[Fact]
		public void SegmentContextRefersToItsPhonemeUntilThePhonemeIsDeleted()
		{
			var phoneme = AddPhoneme(AddPhonemeSet(), "p");
			var context = Factory<IPhSimpleContextSegFactory>().Create();
			PhonData.ContextsOS.Add(context);

			context.FeatureStructureRA = phoneme;

			Assert.Equal(new ICmObject[] { context }, phoneme.ReferringObjects);
			phoneme.Delete();
			Assert.Null(context.FeatureStructureRA);
		}

		/// <summary>
		/// Each name picks which context's FeatureStructureRA the theory exercises.
		/// </summary>
		public static TheoryData<string> Setters => new TheoryData<string> { "NC", "Seg" };

		[Theory]
		[MemberData(nameof(Setters))]
		public void ContextsRefuseDeletedAndUnownedTargets(string property)
		{
			var ncContext = Factory<IPhSimpleContextNCFactory>().Create();
			var segContext = Factory<IPhSimpleContextSegFactory>().Create();
			PhonData.ContextsOS.Add(ncContext);
			PhonData.ContextsOS.Add(segContext);
			Action<bool> set;
			switch (property)
			{
				case "NC":
					set = deleted =>
					{
						var nc = Factory<IPhNaturalClassFactory>().Create();
						// When deleted is true, the target is owned and then deleted, and
						// LcmObjectDeletedException is expected. When it is false, the target is
						// never owned, and LcmObjectUninitializedException is expected.
						if (deleted) { PhonData.NaturalClassesOS.Add(nc); nc.Delete(); }
						ncContext.FeatureStructureRA = nc;
					};
					break;
				default:
					set = deleted =>
					{
						var phoneme = Factory<IPhPhonemeFactory>().Create();
						if (deleted) { AddPhonemeSet().PhonemesOC.Add(phoneme); phoneme.Delete(); }
						segContext.FeatureStructureRA = phoneme;
					};
					break;
			}

			Assert.Throws<LcmObjectDeletedException>(() => set(true));
			Assert.Throws<LcmObjectUninitializedException>(() => set(false));
			// Neither refused assignment leaves a value on either context.
			Assert.Null(ncContext.FeatureStructureRA);
			Assert.Null(segContext.FeatureStructureRA);
		}
		#endregion
	}
}
