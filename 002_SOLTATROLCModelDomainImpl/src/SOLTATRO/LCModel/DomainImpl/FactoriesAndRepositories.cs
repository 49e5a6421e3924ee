/*
 * Binds each public factory and repository interface to a concrete class in the domain layer.
 * Every factory is a sealed subclass of LcmFactory<I, C> with no members of its own, so Create()
 * comes entirely from the base. The two type arguments pair the interface a caller asks for with
 * the class that is actually built. Every repository is a sealed subclass of Repository<T> whose
 * internal constructor only passes the LcmCache to the base, so only code in this assembly can
 * construct one. The tests reach the factories by interface through m_services.GetInstance<…>().
 */
namespace SOLTATRO.LCModel.DomainImpl
{
	#region Factories
	/// <summary>
	/// The second type argument decides what Create() returns: asking for ICmAgentFactory yields a
	/// CmAgent typed as ICmAgent. Changing that argument changes the class behind every object of
	/// that kind the project creates.
	/// </summary>
	internal sealed class CmAgentFactory : LcmFactory<ICmAgent, CmAgent>, ICmAgentFactory { }
	internal sealed class StTextFactory : LcmFactory<IStText, StText>, IStTextFactory { }
	internal sealed class CmAgentEvaluationFactory : LcmFactory<ICmAgentEvaluation, CmAgentEvaluation>, ICmAgentEvaluationFactory { }
	internal sealed class WfiAnalysisFactory : LcmFactory<IWfiAnalysis, WfiAnalysis>, IWfiAnalysisFactory { }
	/// <summary>
	/// Only the closed-feature class gets a factory here; IFsFeatDefn, the interface it extends,
	/// has none in this list, so feature definitions are built as FsClosedFeature.
	/// </summary>
	internal sealed class FsClosedFeatureFactory : LcmFactory<IFsClosedFeature, FsClosedFeature>, IFsClosedFeatureFactory { }
	internal sealed class FsSymFeatValFactory : LcmFactory<IFsSymFeatVal, FsSymFeatVal>, IFsSymFeatValFactory { }
	internal sealed class FsClosedValueFactory : LcmFactory<IFsClosedValue, FsClosedValue>, IFsClosedValueFactory { }
	/// <summary>
	/// FsClosedValueFactory and FsComplexValueFactory build the two IFsFeatureSpecification kinds;
	/// no factory is typed to IFsFeatureSpecification itself.
	/// </summary>
	internal sealed class FsComplexValueFactory : LcmFactory<IFsComplexValue, FsComplexValue>, IFsComplexValueFactory { }
	internal sealed class FsFeatStrucFactory : LcmFactory<IFsFeatStruc, FsFeatStruc>, IFsFeatStrucFactory { }
	internal sealed class FsFeatStrucDisjFactory : LcmFactory<IFsFeatStrucDisj, FsFeatStrucDisj>, IFsFeatStrucDisjFactory { }
	internal sealed class MoInflAffixSlotAppFactory : LcmFactory<IMoInflAffixSlotApp, MoInflAffixSlotApp>, IMoInflAffixSlotAppFactory { }
	internal sealed class MoInflTemplateAppFactory : LcmFactory<IMoInflTemplateApp, MoInflTemplateApp>, IMoInflTemplateAppFactory { }
	internal sealed class MoPhonolRuleAppFactory : LcmFactory<IMoPhonolRuleApp, MoPhonolRuleApp>, IMoPhonolRuleAppFactory { }
	internal sealed class MoGlossItemFactory : LcmFactory<IMoGlossItem, MoGlossItem>, IMoGlossItemFactory { }
	internal sealed class MoInflAffixSlotFactory : LcmFactory<IMoInflAffixSlot, MoInflAffixSlot>, IMoInflAffixSlotFactory { }
	internal sealed class MoAffixFormFactory : LcmFactory<IMoAffixForm, MoAffixForm>, IMoAffixFormFactory { }
	internal sealed class MoInflAffMsaFactory : LcmFactory<IMoInflAffMsa, MoInflAffMsa>, IMoInflAffMsaFactory { }
	internal sealed class MoInflAffixTemplateFactory : LcmFactory<IMoInflAffixTemplate, MoInflAffixTemplate>, IMoInflAffixTemplateFactory { }
	internal sealed class PhPhonemeSetFactory : LcmFactory<IPhPhonemeSet, PhPhonemeSet>, IPhPhonemeSetFactory { }
	internal sealed class PhPhonemeFactory : LcmFactory<IPhPhoneme, PhPhoneme>, IPhPhonemeFactory { }
	internal sealed class PhCodeFactory : LcmFactory<IPhCode, PhCode>, IPhCodeFactory { }
	internal sealed class PhEnvironmentFactory : LcmFactory<IPhEnvironment, PhEnvironment>, IPhEnvironmentFactory { }
	internal sealed class PhNaturalClassFactory : LcmFactory<IPhNaturalClass, PhNaturalClass>, IPhNaturalClassFactory { }
	internal sealed class PhFeatureConstraintFactory : LcmFactory<IPhFeatureConstraint, PhFeatureConstraint>, IPhFeatureConstraintFactory { }
	internal sealed class PhSegmentRuleFactory : LcmFactory<IPhSegmentRule, PhSegmentRule>, IPhSegmentRuleFactory { }
	/// <summary>
	/// These two simple-context factories and PhVariableFactory build the three IPhContextOrVar
	/// subtypes, which are held together in IPhPhonData.ContextsOS.
	/// </summary>
	internal sealed class PhSimpleContextNCFactory : LcmFactory<IPhSimpleContextNC, PhSimpleContextNC>, IPhSimpleContextNCFactory { }
	internal sealed class PhSimpleContextSegFactory : LcmFactory<IPhSimpleContextSeg, PhSimpleContextSeg>, IPhSimpleContextSegFactory { }
	internal sealed class PhVariableFactory : LcmFactory<IPhVariable, PhVariable>, IPhVariableFactory { }
	internal sealed class PhPhonRuleFeatFactory : LcmFactory<IPhPhonRuleFeat, PhPhonRuleFeat>, IPhPhonRuleFeatFactory { }
	internal sealed class PublicationFactory : LcmFactory<IPublication, Publication>, IPublicationFactory { }
	internal sealed class PubDivisionFactory : LcmFactory<IPubDivision, PubDivision>, IPubDivisionFactory { }
	internal sealed class PubPageLayoutFactory : LcmFactory<IPubPageLayout, PubPageLayout>, IPubPageLayoutFactory { }
	internal sealed class PubHFSetFactory : LcmFactory<IPubHFSet, PubHFSet>, IPubHFSetFactory { }
	#endregion

	#region Repositories
	/// <summary>
	/// Only some of the factory-built types get a repository; CmAgent and FsClosedFeature, for
	/// example, have none in this list. The constructor does nothing but hand the cache to
	/// Repository&lt;T&gt;.
	/// </summary>
	internal sealed class MoInflAffixSlotAppRepository : Repository<IMoInflAffixSlotApp>, IMoInflAffixSlotAppRepository { internal MoInflAffixSlotAppRepository(LcmCache cache) : base(cache) { } }
	internal sealed class MoGlossItemRepository : Repository<IMoGlossItem>, IMoGlossItemRepository { internal MoGlossItemRepository(LcmCache cache) : base(cache) { } }
	internal sealed class PhPhonemeSetRepository : Repository<IPhPhonemeSet>, IPhPhonemeSetRepository { internal PhPhonemeSetRepository(LcmCache cache) : base(cache) { } }
	internal sealed class PhEnvironmentRepository : Repository<IPhEnvironment>, IPhEnvironmentRepository { internal PhEnvironmentRepository(LcmCache cache) : base(cache) { } }
	internal sealed class PhNaturalClassRepository : Repository<IPhNaturalClass>, IPhNaturalClassRepository { internal PhNaturalClassRepository(LcmCache cache) : base(cache) { } }
	/// <summary>
	/// Typed to the shared base interface IPhContextOrVar rather than to any of the three concrete
	/// context or variable interfaces.
	/// </summary>
	internal sealed class PhContextOrVarRepository : Repository<IPhContextOrVar>, IPhContextOrVarRepository { internal PhContextOrVarRepository(LcmCache cache) : base(cache) { } }
	internal sealed class PhFeatureConstraintRepository : Repository<IPhFeatureConstraint>, IPhFeatureConstraintRepository { internal PhFeatureConstraintRepository(LcmCache cache) : base(cache) { } }
	internal sealed class PhSegmentRuleRepository : Repository<IPhSegmentRule>, IPhSegmentRuleRepository { internal PhSegmentRuleRepository(LcmCache cache) : base(cache) { } }
	internal sealed class PubDivisionRepository : Repository<IPubDivision>, IPubDivisionRepository { internal PubDivisionRepository(LcmCache cache) : base(cache) { } }
	#endregion
}
