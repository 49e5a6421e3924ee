/*
 * Checks, through the public interfaces only, how agents evaluate analyses and how feature values,
 * feature definitions and the structures built on them are owned, replaced and deleted. Each test
 * creates objects with factories from m_services and gives them an owner under Project through the
 * New* helpers. It sets references afterwards, then deletes or replaces something and checks which
 * objects stay valid and what the owning collections hold. The deletion tests trace a cascade:
 * removing a feature or value deletes the specifications pointing at it, then any container left
 * empty, stopping at one that still holds something. m_en is the default analysis writing system
 * and m_fr the other one.
 */
using System;
using System.Linq;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	/// <summary>
	/// The behaviour of CmAgent, FsSymFeatVal and FsFeatDefn (through FsClosedFeature), as a caller
	/// outside the assembly runs them.
	/// </summary>
	public class AgentAndFeatureTests : TwoAnalysisWsProjectTests
	{
		#region Helpers
		/// <summary>
		/// Builds a single-run string in the given writing system, for use with set_String.
		/// </summary>
		private static ITsString Str(string text, int ws) => TsStringUtils.MakeString(text, ws);

		private ICmAgent NewAgent()
		{
			var agent = m_services.GetInstance<ICmAgentFactory>().Create();
			Project.AgentsOC.Add(agent);
			return agent;
		}

		private IWfiAnalysis NewAnalysis()
		{
			var analysis = m_services.GetInstance<IWfiAnalysisFactory>().Create();
			Project.AnalysesOC.Add(analysis);
			return analysis;
		}

		private IFsClosedFeature NewFeature()
		{
			var feature = m_services.GetInstance<IFsClosedFeatureFactory>().Create();
			Project.FeaturesOC.Add(feature);
			return feature;
		}

		/// <summary>
		/// The value is owned by the given feature's ValuesOC, the collection the value-deletion
		/// test inspects afterwards.
		/// </summary>
		private IFsSymFeatVal NewValue(IFsClosedFeature feature)
		{
			var value = m_services.GetInstance<IFsSymFeatValFactory>().Create();
			feature.ValuesOC.Add(value);
			return value;
		}

		/// <summary>
		/// Unlike the other helpers, this leaves the structure without an owner; the caller must
		/// place it in a gloss item, a disjunction or a complex value.
		/// </summary>
		private IFsFeatStruc NewStructure() => m_services.GetInstance<IFsFeatStrucFactory>().Create();

		/// <summary>A feature structure owned by a new top-level gloss item.</summary>
		private IFsFeatStruc NewTopStructure()
		{
			// The gloss item is the owner that the deletion theory checks; its FeatStructFragOA
			// becomes null when the structure is deleted.
			var item = m_services.GetInstance<IMoGlossItemFactory>().Create();
			Project.GlossItemsOC.Add(item);
			item.FeatStructFragOA = NewStructure();
			return item.FeatStructFragOA;
		}

		private IFsClosedValue NewClosedValue(IFsFeatStruc owner, IFsFeatDefn feature, IFsSymFeatVal value = null)
		{
			var spec = m_services.GetInstance<IFsClosedValueFactory>().Create();
			owner.FeatureSpecsOC.Add(spec);
			// The specification is owned before its references are set. value may stay null, which
			// the feature-deletion tests rely on because they only need FeatureRA.
			spec.FeatureRA = feature;
			spec.ValueRA = value;
			return spec;
		}

		#endregion

		#region CmAgent
		/// <summary>
		/// Replacing ApprovesOA and refusing NotesOA = null are KernelTests' owning rules; here the
		/// other two owning setters.
		/// </summary>
		[Fact]
		public void ReplacingTheNotesOrClearingAnEvaluationDeletesTheOldOne()
		{
			var agent = NewAgent();
			var first = m_services.GetInstance<IStTextFactory>().Create();
			var disapproves = m_services.GetInstance<ICmAgentEvaluationFactory>().Create();
			agent.NotesOA = first;
			agent.DisapprovesOA = disapproves;
			Assert.Same(agent, first.Owner);
			Assert.Same(agent, disapproves.Owner);

			var second = m_services.GetInstance<IStTextFactory>().Create();
			// Replacing NotesOA and setting DisapprovesOA to null each delete the object held
			// before.
			agent.NotesOA = second;
			agent.DisapprovesOA = null;
			Assert.Same(agent, second.Owner);
			Assert.False(first.IsValidObject);
			Assert.False(disapproves.IsValidObject);
			Assert.Null(agent.DisapprovesOA);
		}

		/// <summary>
		/// The first call makes both evaluations; the second, with another opinion, leaves only the
		/// evaluation of that opinion on the analysis.
		/// </summary>
		[Theory]
		[InlineData(Opinions.disapproves, Opinions.approves, true, false)]
		[InlineData(Opinions.approves, Opinions.disapproves, false, true)]
		[InlineData(Opinions.approves, Opinions.noopinion, false, false)]
		[InlineData(Opinions.approves, Opinions.approves, true, false)]
		public void SetEvaluationLeavesOnlyTheGivenOpinion(Opinions first, Opinions second, bool approved, bool disapproved)
		{
			var agent = NewAgent();
			var analysis = NewAnalysis();
			// The first call creates both evaluations even though it gives only one opinion, so
			// both are owned by the agent afterwards.
			agent.SetEvaluation(analysis, first);
			var approves = agent.ApprovesOA;
			var disapproves = agent.DisapprovesOA;
			Assert.Same(agent, approves.Owner);
			Assert.Same(agent, disapproves.Owner);

			// For approves then noopinion, the analysis ends with no evaluation (count 0). For
			// approves twice, the approval is not added again and the count stays 1.
			agent.SetEvaluation(analysis, second);

			// A second call reuses the evaluations and never recreates them.
			Assert.Same(approves, agent.ApprovesOA);
			Assert.Same(disapproves, agent.DisapprovesOA);
			Assert.Equal(approved, analysis.EvaluationsRC.Contains(approves));
			Assert.Equal(disapproved, analysis.EvaluationsRC.Contains(disapproves));
			Assert.Equal((approved ? 1 : 0) + (disapproved ? 1 : 0), analysis.EvaluationsRC.Count);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void SetEvaluationRefusesAnythingButAnAnalysis(bool nullTarget)
		{
			var agent = NewAgent();
			// A second agent serves as a target that is not an analysis.
			ICmObject target = nullTarget ? null : NewAgent();
			if (nullTarget)
				Assert.Throws<ArgumentNullException>(() => agent.SetEvaluation(target, Opinions.approves));
			else
				Assert.Throws<ArgumentException>(() => agent.SetEvaluation(target, Opinions.approves));
			// A refused call creates no evaluation.
			Assert.Null(agent.ApprovesOA);
		}

		[Fact]
		public void AgentToStringIsTheNameInTheDefaultAnalysisWritingSystem()
		{
			var agent = NewAgent();
			agent.Name.set_String(m_fr, Str("Analyseur", m_fr));
			// There is no fallback to m_fr: with only the m_fr name set, ToString is the empty
			// string.
			Assert.Equal("", agent.ToString());
			agent.Name.set_String(m_en, Str("Parser", m_en));
			Assert.Equal("Parser", agent.ToString());
		}
		#endregion

		#region FsSymFeatVal
		[Fact]
		public void SimpleInitPutsTheAbbreviationAndTheNameInEveryAnalysisWs()
		{
			var value = NewValue(NewFeature());
			value.SimpleInit("m", "masculine");
			Assert.Equal("m", value.Abbreviation.get_String(m_en).Text);
			Assert.Equal("m", value.Abbreviation.get_String(m_fr).Text);
			Assert.Equal("masculine", value.Name.get_String(m_en).Text);
			Assert.Equal("masculine", value.Name.get_String(m_fr).Text);
			// SimpleInit also switches ShowInGloss on.
			Assert.True(value.ShowInGloss);
		}

		[Fact]
		public void ValueShortNameIsTheBestAnalysisName()
		{
			var value = NewValue(NewFeature());
			value.Name.set_String(m_fr, Str("masculin", m_fr));
			// Unlike ToString, ShortName falls back to m_fr when only m_fr is filled, and
			// ShortNameTSS carries m_fr; once m_en is set, m_en wins.
			Assert.Equal("masculin", value.ShortName);
			Assert.Equal(m_fr, value.ShortNameTSS.WritingSystem);

			value.Name.set_String(m_en, Str("masculine", m_en));
			Assert.Equal("masculine", value.ShortName);
		}

		[Fact]
		public void DeletingAValueDeletesOnlyTheClosedValuesThatReferToIt()
		{
			var feature = NewFeature();
			var masculine = NewValue(feature);
			var feminine = NewValue(feature);
			var structure = NewTopStructure();
			var toMasculine = NewClosedValue(structure, feature, masculine);
			var toFeminine = NewClosedValue(structure, feature, feminine);
			var trace = m_services.GetInstance<IMoPhonolRuleAppFactory>().Create();
			Project.PhonolRuleAppsOC.Add(trace);
			// RuleRA accepts any ICmObject; here it refers to the value, to show that this plain
			// reference is cleared rather than its holder deleted.
			trace.RuleRA = masculine;

			masculine.Delete();

			// Only the closed value on masculine goes; the closed value on feminine, the structure
			// still holding it, and the trace all survive.
			Assert.False(masculine.IsValidObject);
			Assert.False(toMasculine.IsValidObject);
			Assert.True(toFeminine.IsValidObject);
			Assert.True(trace.IsValidObject);
			Assert.Null(trace.RuleRA);
			Assert.Equal(new IFsFeatureSpecification[] { toFeminine }, structure.FeatureSpecsOC.ToArray());
			Assert.Equal(new[] { feminine }, feature.ValuesOC.ToArray());
		}
		#endregion

		#region FsFeatDefn
		[Fact]
		public void DefaultOwnsASpecificationAndReplacingDeletesTheOldOne()
		{
			var feature = NewFeature();
			var value = NewValue(feature);
			var first = m_services.GetInstance<IFsClosedValueFactory>().Create();
			feature.DefaultOA = first;
			// Ownership is set first and then ValueRA, so the first specification is among
			// value.ReferringObjects until it is replaced.
			first.ValueRA = value;
			Assert.Same(feature, first.Owner);

			var second = m_services.GetInstance<IFsClosedValueFactory>().Create();
			feature.DefaultOA = second;
			Assert.Same(feature, second.Owner);
			Assert.False(first.IsValidObject);
			// Deleting the replaced default also drops its reference from the value.
			Assert.DoesNotContain(first, value.ReferringObjects);
		}

		[Fact]
		public void DeletingAFeatureDeletesTheSpecificationsAndConstraintsOnIt()
		{
			var gender = NewFeature();
			var number = NewFeature();
			// The top structure holding onGender holds nothing else, so it goes too; kept holds
			// only onNumber and stays.
			var onGender = NewClosedValue(NewTopStructure(), gender);
			var kept = NewTopStructure();
			var onNumber = NewClosedValue(kept, number);
			var constraints = Project.PhonologicalDataOA.FeatConstraintsOS;
			var genderConstraint = m_services.GetInstance<IPhFeatureConstraintFactory>().Create();
			var numberConstraint = m_services.GetInstance<IPhFeatureConstraintFactory>().Create();
			constraints.Add(genderConstraint);
			constraints.Add(numberConstraint);
			genderConstraint.FeatureRA = gender;
			numberConstraint.FeatureRA = number;

			gender.Delete();

			Assert.False(gender.IsValidObject);
			Assert.False(onGender.IsValidObject);
			Assert.False(genderConstraint.IsValidObject);
			Assert.True(onNumber.IsValidObject);
			Assert.True(kept.IsValidObject);
			// The constraint sequence keeps its remaining order.
			Assert.Equal(new[] { numberConstraint }, constraints.ToArray());
			Assert.Equal(new IFsFeatDefn[] { number }, Project.FeaturesOC.ToArray());
		}

		/// <summary>
		/// A structure whose only content is the specification goes with it (and its gloss item
		/// lets go of it); one that holds a second specification stays.
		/// </summary>
		[Theory]
		[InlineData(1, false)]
		[InlineData(2, true)]
		public void DeletingAFeatureDeletesAStructureItEmpties(int specCount, bool structureKept)
		{
			var gender = NewFeature();
			var number = NewFeature();
			var structure = NewTopStructure();
			var item = (IMoGlossItem)structure.Owner;
			var onGender = NewClosedValue(structure, gender);
			// In row (1, false) the structure holds only onGender and is deleted; in row (2, true)
			// onNumber keeps it alive.
			var onNumber = specCount == 2 ? NewClosedValue(structure, number) : null;

			gender.Delete();

			Assert.False(onGender.IsValidObject);
			Assert.Equal(structureKept, structure.IsValidObject);
			// The cascade never deletes the gloss item; the item only lets go of its structure.
			Assert.True(item.IsValidObject);
			if (structureKept)
			{
				Assert.Same(structure, item.FeatStructFragOA);
				Assert.Equal(new IFsFeatureSpecification[] { onNumber }, structure.FeatureSpecsOC.ToArray());
			}
			else
			{
				Assert.Null(item.FeatStructFragOA);
			}
		}

		/// <summary>
		/// A disjunction, or a complex value, whose only content is the emptied structure goes too;
		/// the outer structure, which holds another specification, stays.
		/// </summary>
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void DeletingAFeatureDeletesTheDisjunctionOrComplexValueItEmpties(bool disjunction)
		{
			var gender = NewFeature();
			var number = NewFeature();
			var outer = NewTopStructure();
			var onNumber = NewClosedValue(outer, number);
			var inner = NewStructure();
			ICmObject container;
			if (disjunction)
			{
				var disj = m_services.GetInstance<IFsFeatStrucDisjFactory>().Create();
				outer.FeatureDisjunctionsOC.Add(disj);
				disj.ContentsOC.Add(inner);
				container = disj;
			}
			else
			{
				var complex = m_services.GetInstance<IFsComplexValueFactory>().Create();
				outer.FeatureSpecsOC.Add(complex);
				complex.ValueOA = inner;
				container = complex;
			}
			// Added after inner is owned, so the cascade must climb through inner and then
			// container before it reaches outer.
			var onGender = NewClosedValue(inner, gender);

			gender.Delete();

			Assert.False(onGender.IsValidObject);
			Assert.False(inner.IsValidObject);
			Assert.False(container.IsValidObject);
			Assert.True(outer.IsValidObject);
			// In the complex case the disjunction collection was already empty; in both cases
			// outer ends with only onNumber.
			Assert.Empty(outer.FeatureDisjunctionsOC);
			Assert.Equal(new IFsFeatureSpecification[] { onNumber }, outer.FeatureSpecsOC.ToArray());
		}
		#endregion
	}
}
