/*
 * Declares the public domain model that code outside the assembly programs against. It covers
 * agents and their evaluations, feature systems, derivation traces, gloss items, phonological
 * data, publications and the language project, followed by one factory interface per creatable
 * type and a few repository interfaces. A property's suffix follows its declared type: OC
 * properties are owning collections, OS owning sequences, and RC and RS reference collections and
 * sequences. OA and RA properties hold single objects, and the tests show that an OA property owns
 * its object. ILangProject is the root owner, and deleting an owned or referenced object cascades
 * in the ways AgentAndFeatureTests checks.
 */
using System.Collections.Generic;
using SOLTATRO.LCModel.Core.KernelInterfaces;

namespace SOLTATRO.LCModel
{
	#region Domain interfaces
	/// <summary>
	/// An agent owns at most one approval and one disapproval evaluation, which SetEvaluation adds
	/// to or removes from an analysis's EvaluationsRC. SetEvaluation throws ArgumentNullException
	/// for a null target and ArgumentException for anything that is not an analysis, and in both
	/// cases creates no evaluation. ToString gives Name in the default analysis writing system, and
	/// gives an empty string when only another writing system is filled.
	/// </summary>
	public interface ICmAgent : ICmObject
	{
		IMultiUnicode Name { get; }
		string StateInformation { get; set; }
		bool Human { get; set; }
		string Version { get; set; }
		/// <summary>Owns the agent's notes; null is refused.</summary>
		IStText NotesOA { get; set; }
		/// <summary>
		/// The first SetEvaluation call creates ApprovesOA and DisapprovesOA together, and later
		/// calls reuse both. As with NotesOA, assigning another object deletes the one held before,
		/// and setting DisapprovesOA to null deletes it and leaves null.
		/// </summary>
		ICmAgentEvaluation ApprovesOA { get; set; }
		ICmAgentEvaluation DisapprovesOA { get; set; }
		/// <summary>Puts this agent's approval or disapproval (or neither) on an analysis.</summary>
		void SetEvaluation(ICmObject target, Opinions opinion);
	}

	/// <summary>
	/// IStText and the empty interfaces down to IMoDerivTrace add nothing to ICmObject; they serve
	/// only as types for owning and reference properties, factories and repositories.
	/// </summary>
	public interface IStText : ICmObject
	{
	}

	public interface ICmAgentEvaluation : ICmObject
	{
	}

	public interface IPubHFSet : ICmObject
	{
	}

	public interface IMoInflAffixSlot : ICmObject
	{
	}

	public interface IMoAffixForm : ICmObject
	{
	}

	public interface IMoInflAffMsa : ICmObject
	{
	}

	public interface IMoInflAffixTemplate : ICmObject
	{
	}

	public interface IPhSegmentRule : ICmObject
	{
	}

	/// <summary>
	/// IPhSimpleContext and IPhVariable both extend this interface, which is the element type of
	/// IPhPhonData.ContextsOS, so that one sequence holds either kind.
	/// </summary>
	public interface IPhContextOrVar : ICmObject
	{
	}

	public interface IPhSimpleContext : IPhContextOrVar
	{
	}

	public interface IPhVariable : IPhContextOrVar
	{
	}

	/// <summary>
	/// Common base of the slot, template and phonological-rule application interfaces below.
	/// </summary>
	public interface IMoDerivTrace : ICmObject
	{
	}

	public interface IWfiAnalysis : ICmObject
	{
		/// <summary>
		/// A reference collection: the evaluations stay owned by their agent. After SetEvaluation
		/// it holds at most one of that agent's two evaluations, and repeating the same opinion
		/// adds no duplicate.
		/// </summary>
		ILcmReferenceCollection<ICmAgentEvaluation> EvaluationsRC { get; }
	}

	/// <summary>
	/// Deleting a feature definition deletes every specification and feature constraint whose
	/// FeatureRA points at it. It then deletes any structure, disjunction or complex value left
	/// empty, and stops at the first container that still holds another specification.
	/// </summary>
	public interface IFsFeatDefn : ICmObject
	{
		IMultiUnicode Name { get; }
		IMultiUnicode Abbreviation { get; }
		IMultiString Description { get; }
		/// <summary>
		/// Owns one specification; assigning a new one deletes the old one, which also removes the
		/// old one from the ReferringObjects of the value it referred to.
		/// </summary>
		IFsFeatureSpecification DefaultOA { get; set; }
		IMultiUnicode GlossAbbreviation { get; }
		IMultiUnicode RightGlossSep { get; }
		bool ShowInGloss { get; set; }
		bool DisplayToRightOfValues { get; set; }
		string CatalogSourceId { get; set; }
	}

	public interface IFsClosedFeature : IFsFeatDefn
	{
		/// <summary>
		/// Owns the feature's values. Deleting a value deletes only the closed values whose ValueRA
		/// is that value. Other objects referring to it, such as an IMoPhonolRuleApp through
		/// RuleRA, survive with the reference cleared.
		/// </summary>
		ILcmOwningCollection<IFsSymFeatVal> ValuesOC { get; }
	}

	/// <summary>
	/// ShortName, inherited from ICmObject, is Name in the best analysis writing system. When only
	/// the non-default analysis writing system is filled it uses that one, and the default takes
	/// over once it is filled.
	/// </summary>
	public interface IFsSymFeatVal : ICmObject
	{
		IMultiUnicode Name { get; }
		IMultiUnicode Abbreviation { get; }
		IMultiString Description { get; }
		IMultiUnicode GlossAbbreviation { get; }
		IMultiUnicode RightGlossSep { get; }
		/// <summary>
		/// SimpleInit also turns this on.
		/// </summary>
		bool ShowInGloss { get; set; }
		string CatalogSourceId { get; set; }
		/// <summary>The abbreviation and the name in every analysis writing system.</summary>
		void SimpleInit(string abbrev, string name);
	}

	public interface IFsFeatureSpecification : ICmObject
	{
		/// <summary>
		/// The feature this specification is about; deleting that feature deletes the
		/// specification.
		/// </summary>
		IFsFeatDefn FeatureRA { get; set; }
	}

	public interface IFsClosedValue : IFsFeatureSpecification
	{
		/// <summary>
		/// Deleting the referenced value deletes this closed value as well.
		/// </summary>
		IFsSymFeatVal ValueRA { get; set; }
	}

	public interface IFsComplexValue : IFsFeatureSpecification
	{
		/// <summary>
		/// Owns a nested structure; when a feature deletion empties that structure, both it and
		/// this complex value are deleted.
		/// </summary>
		IFsFeatStruc ValueOA { get; set; }
	}

	public interface IFsFeatStruc : ICmObject
	{
		/// <summary>
		/// A structure emptied by a feature deletion is itself deleted, and its owning property,
		/// such as IMoGlossItem.FeatStructFragOA, becomes null. A structure still holding another
		/// specification is kept.
		/// </summary>
		ILcmOwningCollection<IFsFeatureSpecification> FeatureSpecsOC { get; }
		ILcmOwningCollection<IFsFeatStrucDisj> FeatureDisjunctionsOC { get; }
	}

	public interface IFsFeatStrucDisj : ICmObject
	{
		/// <summary>
		/// A disjunction whose only structure is deleted goes with it and leaves its owner's
		/// FeatureDisjunctionsOC.
		/// </summary>
		ILcmOwningCollection<IFsFeatStruc> ContentsOC { get; }
	}

	public interface IMoInflAffixSlotApp : IMoDerivTrace
	{
		IMoInflAffixSlot SlotRA { get; set; }
		IMoAffixForm AffixFormRA { get; set; }
		IMoInflAffMsa AffixMsaRA { get; set; }
	}

	public interface IMoInflTemplateApp : IMoDerivTrace
	{
		IMoInflAffixTemplate TemplateRA { get; set; }
		ILcmOwningSequence<IMoInflAffixSlotApp> SlotAppsOS { get; }
	}

	public interface IMoPhonolRuleApp : IMoDerivTrace
	{
		/// <summary>
		/// Typed ICmObject, so any object can be the rule; deleting that object clears this
		/// reference and keeps the application.
		/// </summary>
		ICmObject RuleRA { get; set; }
		bool VacuousApp { get; set; }
	}

	public interface IMoGlossItem : ICmObject
	{
		IMultiUnicode Name { get; }
		IMultiUnicode Abbreviation { get; }
		int Type { get; set; }
		string AfterSeparator { get; set; }
		string ComplexNameSeparator { get; set; }
		bool ComplexNameFirst { get; set; }
		bool Status { get; set; }
		IFsFeatStruc FeatStructFragOA { get; set; }
		/// <summary>
		/// Gloss items nest through this owning sequence, while TargetRA only refers to another
		/// item.
		/// </summary>
		ILcmOwningSequence<IMoGlossItem> GlossItemsOS { get; }
		IMoGlossItem TargetRA { get; set; }
		string EticID { get; set; }
	}

	/// <summary>
	/// Owns the phonology sequences. When a feature deletion removes a constraint from
	/// FeatConstraintsOS, the remaining constraints keep their order.
	/// </summary>
	public interface IPhPhonData : ICmObject
	{
		ILcmOwningSequence<IPhPhonemeSet> PhonemeSetsOS { get; }
		ILcmOwningSequence<IPhEnvironment> EnvironmentsOS { get; }
		ILcmOwningSequence<IPhNaturalClass> NaturalClassesOS { get; }
		ILcmOwningSequence<IPhContextOrVar> ContextsOS { get; }
		ILcmOwningSequence<IPhFeatureConstraint> FeatConstraintsOS { get; }
		ICmPossibilityList PhonRuleFeatsOA { get; set; }
		ILcmOwningSequence<IPhSegmentRule> PhonRulesOS { get; }
		List<string> AllPhonemes();
		List<string> AllNaturalClassAbbrs();
		void RebuildPhonRuleFeats(IEnumerable<ICmObject> members);
		void RemovePhonRuleFeat(ICmObject obj);
	}

	public interface IPhPhonemeSet : ICmObject
	{
		ILcmOwningCollection<IPhPhoneme> PhonemesOC { get; }
	}

	public interface IPhPhoneme : ICmObject
	{
		ILcmOwningSequence<IPhCode> CodesOS { get; }
	}

	public interface IPhCode : ICmObject
	{
		IMultiUnicode Representation { get; }
	}

	public interface IPhEnvironment : ICmObject
	{
		IMultiUnicode Name { get; }
	}

	public interface IPhNaturalClass : ICmObject
	{
		IMultiUnicode Name { get; }
		IMultiUnicode Abbreviation { get; }
	}

	public interface IPhFeatureConstraint : ICmObject
	{
		IFsFeatDefn FeatureRA { get; set; }
	}

	public interface IPhSimpleContextNC : IPhSimpleContext
	{
		/// <summary>
		/// The natural-class context refers to an IPhNaturalClass, while the segment context below
		/// refers to an IPhPhoneme through a property with the same name.
		/// </summary>
		IPhNaturalClass FeatureStructureRA { get; set; }
		ILcmReferenceSequence<IPhFeatureConstraint> PlusConstrRS { get; }
		ILcmReferenceSequence<IPhFeatureConstraint> MinusConstrRS { get; }
	}

	public interface IPhSimpleContextSeg : IPhSimpleContext
	{
		IPhPhoneme FeatureStructureRA { get; set; }
	}

	public interface ICmPossibilityList : ICmObject
	{
		ILcmOwningSequence<ICmPossibility> PossibilitiesOS { get; }
	}

	public interface ICmPossibility : ICmObject
	{
		IMultiUnicode Name { get; }
		IMultiUnicode Abbreviation { get; }
	}

	/// <summary>
	/// Because it derives from ICmPossibility, it fits the element type of a possibility list such
	/// as PhonRuleFeatsOA while referring to an arbitrary object through ItemRA.
	/// </summary>
	public interface IPhPhonRuleFeat : ICmPossibility
	{
		ICmObject ItemRA { get; set; }
	}

	public interface IPubDivision : ICmObject
	{
		bool DifferentFirstHF { get; set; }
		bool DifferentEvenHF { get; set; }
		DivisionStartOption StartAt { get; set; }
		IPubPageLayout PageLayoutOA { get; set; }
		IPubHFSet HFSetOA { get; set; }
		int NumColumns { get; set; }
	}

	public interface IPubPageLayout : ICmObject
	{
		string Name { get; set; }
		ITsString Description { get; set; }
		int MarginTop { get; set; }
		int MarginBottom { get; set; }
		int MarginInside { get; set; }
		int MarginOutside { get; set; }
		int PosHeader { get; set; }
		int PosFooter { get; set; }
		bool IsBuiltIn { get; set; }
		bool IsModified { get; set; }
	}

	public interface IPublication : ICmObject
	{
		string Name { get; set; }
		ITsString Description { get; set; }
		int PageHeight { get; set; }
		int PageWidth { get; set; }
		bool IsLandscape { get; set; }
		int GutterMargin { get; set; }
		int GutterLoc { get; set; }
		ILcmOwningSequence<IPubDivision> DivisionsOS { get; }
		int FootnoteSepWidth { get; set; }
		int PaperHeight { get; set; }
		int PaperWidth { get; set; }
		BindingSide BindingEdge { get; set; }
		bool IsLeftBound { get; set; }
		MultiPageLayout SheetLayout { get; set; }
		int SheetsPerSig { get; set; }
		int BaseFontSize { get; set; }
		int BaseLineSpacing { get; set; }
	}

	/// <summary>
	/// Root owner: the tests add each newly created object to the matching OC collection here, and
	/// PhonologicalDataOA holds the phonology sequences.
	/// </summary>
	public interface ILangProject : ICmObject
	{
		IPhPhonData PhonologicalDataOA { get; set; }
		ILcmOwningCollection<ICmAgent> AgentsOC { get; }
		ILcmOwningCollection<IPublication> PublicationsOC { get; }
		ILcmOwningCollection<IMoGlossItem> GlossItemsOC { get; }
		ILcmOwningCollection<IMoInflTemplateApp> InflTemplateAppsOC { get; }
		ILcmOwningCollection<IMoPhonolRuleApp> PhonolRuleAppsOC { get; }
		ILcmOwningCollection<IFsFeatDefn> FeaturesOC { get; }
		ILcmOwningCollection<IWfiAnalysis> AnalysesOC { get; }
		ILcmOwningCollection<IMoInflAffixSlot> AffixSlotsOC { get; }
		ILcmOwningCollection<IMoAffixForm> AffixFormsOC { get; }
		ILcmOwningCollection<IMoInflAffMsa> AffixMsasOC { get; }
		ILcmOwningCollection<IMoInflAffixTemplate> AffixTemplatesOC { get; }
	}
	#endregion

	#region Factories: Create() gives a new object, initialized when it is put into an owning property
	/// <summary>
	/// Each interface is implemented by the same-named sealed class in SOLTATRO.LCModel.DomainImpl,
	/// and callers fetch it by this interface.
	/// </summary>
	public interface ICmAgentFactory { ICmAgent Create(); }
	public interface IStTextFactory { IStText Create(); }
	public interface ICmAgentEvaluationFactory { ICmAgentEvaluation Create(); }
	public interface IWfiAnalysisFactory { IWfiAnalysis Create(); }
	public interface IFsClosedFeatureFactory { IFsClosedFeature Create(); }
	public interface IFsSymFeatValFactory { IFsSymFeatVal Create(); }
	public interface IFsClosedValueFactory { IFsClosedValue Create(); }
	public interface IFsComplexValueFactory { IFsComplexValue Create(); }
	public interface IFsFeatStrucFactory { IFsFeatStruc Create(); }
	public interface IFsFeatStrucDisjFactory { IFsFeatStrucDisj Create(); }
	public interface IMoInflAffixSlotAppFactory { IMoInflAffixSlotApp Create(); }
	public interface IMoInflTemplateAppFactory { IMoInflTemplateApp Create(); }
	public interface IMoPhonolRuleAppFactory { IMoPhonolRuleApp Create(); }
	public interface IMoGlossItemFactory { IMoGlossItem Create(); }
	public interface IMoInflAffixSlotFactory { IMoInflAffixSlot Create(); }
	public interface IMoAffixFormFactory { IMoAffixForm Create(); }
	public interface IMoInflAffMsaFactory { IMoInflAffMsa Create(); }
	public interface IMoInflAffixTemplateFactory { IMoInflAffixTemplate Create(); }
	public interface IPhPhonemeSetFactory { IPhPhonemeSet Create(); }
	public interface IPhPhonemeFactory { IPhPhoneme Create(); }
	public interface IPhCodeFactory { IPhCode Create(); }
	public interface IPhEnvironmentFactory { IPhEnvironment Create(); }
	public interface IPhNaturalClassFactory { IPhNaturalClass Create(); }
	public interface IPhFeatureConstraintFactory { IPhFeatureConstraint Create(); }
	public interface IPhSegmentRuleFactory { IPhSegmentRule Create(); }
	public interface IPhSimpleContextNCFactory { IPhSimpleContextNC Create(); }
	public interface IPhSimpleContextSegFactory { IPhSimpleContextSeg Create(); }
	public interface IPhVariableFactory { IPhVariable Create(); }
	public interface IPhPhonRuleFeatFactory { IPhPhonRuleFeat Create(); }
	public interface IPublicationFactory { IPublication Create(); }
	public interface IPubDivisionFactory { IPubDivision Create(); }
	public interface IPubPageLayoutFactory { IPubPageLayout Create(); }
	public interface IPubHFSetFactory { IPubHFSet Create(); }
	#endregion

	#region Repositories
	/// <summary>
	/// Only these nine types have a typed repository, and each adds nothing to
	/// IRepository&lt;T&gt;.
	/// </summary>
	public interface IMoInflAffixSlotAppRepository : IRepository<IMoInflAffixSlotApp> { }
	public interface IMoGlossItemRepository : IRepository<IMoGlossItem> { }
	public interface IPhPhonemeSetRepository : IRepository<IPhPhonemeSet> { }
	public interface IPhEnvironmentRepository : IRepository<IPhEnvironment> { }
	public interface IPhNaturalClassRepository : IRepository<IPhNaturalClass> { }
	public interface IPhContextOrVarRepository : IRepository<IPhContextOrVar> { }
	public interface IPhFeatureConstraintRepository : IRepository<IPhFeatureConstraint> { }
	public interface IPhSegmentRuleRepository : IRepository<IPhSegmentRule> { }
	public interface IPubDivisionRepository : IRepository<IPubDivision> { }
	#endregion
}
