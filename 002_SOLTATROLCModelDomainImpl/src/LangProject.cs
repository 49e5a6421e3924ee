/*
 * Defines the root project object, which must have no owner and owns the rest. It owns one
 * phonological-data object in field 6001001 and eleven owning collections in fields 6001002 to
 * 6001012. Each collection getter passes its backing field by reference to GetVector with its
 * field number. The atomic property reads through GetAtomic and writes through SetOwningAtomic.
 */
using System;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region LangProject
	/// <summary>
	/// The project: the one object without an owner. It owns the phonological data, and a collection for each kind of object that has no other owner.
	/// </summary>
	[ModelClass(6001, "ILangProject")]
	internal class LangProject : CmObject, ILangProject
	{
		private object m_PhonologicalDataOA;
		private LcmOwningCollection<ICmAgent> m_AgentsOC;
		private LcmOwningCollection<IPublication> m_PublicationsOC;
		private LcmOwningCollection<IMoGlossItem> m_GlossItemsOC;
		private LcmOwningCollection<IMoInflTemplateApp> m_InflTemplateAppsOC;
		private LcmOwningCollection<IMoPhonolRuleApp> m_PhonolRuleAppsOC;
		private LcmOwningCollection<IFsFeatDefn> m_FeaturesOC;
		private LcmOwningCollection<IWfiAnalysis> m_AnalysesOC;
		private LcmOwningCollection<IMoInflAffixSlot> m_AffixSlotsOC;
		private LcmOwningCollection<IMoAffixForm> m_AffixFormsOC;
		private LcmOwningCollection<IMoInflAffMsa> m_AffixMsasOC;
		private LcmOwningCollection<IMoInflAffixTemplate> m_AffixTemplatesOC;

		internal LangProject()
		{
		}

		internal LangProject(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// The only kOwnerProhibited class here; every other class requires an owner, and the
		/// collections below give a home to objects that have no other owner.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerProhibited;

		public override string ClassName => "LangProject";

		public override int ClassID => 6001;

		[ModelProperty(CellarPropertyType.OwningAtomic, 6001001, "PhPhonData")]
		public IPhPhonData PhonologicalDataOA
		{
			get { return (IPhPhonData)GetAtomic(ref m_PhonologicalDataOA); }
			// Assigning goes through SetOwningAtomic with field 6001001, so the project becomes
			// the owner of the phonological data.
			set { SetOwningAtomic(ref m_PhonologicalDataOA, value, 6001001); }
		}

		[ModelProperty(CellarPropertyType.OwningCollection, 6001002, "CmAgent")]
		public ILcmOwningCollection<ICmAgent> AgentsOC => GetVector(ref m_AgentsOC, 6001002);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001003, "Publication")]
		public ILcmOwningCollection<IPublication> PublicationsOC => GetVector(ref m_PublicationsOC, 6001003);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001004, "MoGlossItem")]
		public ILcmOwningCollection<IMoGlossItem> GlossItemsOC => GetVector(ref m_GlossItemsOC, 6001004);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001005, "MoInflTemplateApp")]
		public ILcmOwningCollection<IMoInflTemplateApp> InflTemplateAppsOC => GetVector(ref m_InflTemplateAppsOC, 6001005);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001006, "MoPhonolRuleApp")]
		public ILcmOwningCollection<IMoPhonolRuleApp> PhonolRuleAppsOC => GetVector(ref m_PhonolRuleAppsOC, 6001006);

		/// <summary>
		/// Owns the feature definitions that FsFeatureSpecification.FeatureRA and
		/// PhFeatureConstraint.FeatureRA only refer to.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningCollection, 6001007, "FsFeatDefn")]
		public ILcmOwningCollection<IFsFeatDefn> FeaturesOC => GetVector(ref m_FeaturesOC, 6001007);

		/// <summary>
		/// Owns the analyses; their EvaluationsRC refers to CmAgentEvaluation objects without
		/// owning them.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningCollection, 6001008, "WfiAnalysis")]
		public ILcmOwningCollection<IWfiAnalysis> AnalysesOC => GetVector(ref m_AnalysesOC, 6001008);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001009, "MoInflAffixSlot")]
		public ILcmOwningCollection<IMoInflAffixSlot> AffixSlotsOC => GetVector(ref m_AffixSlotsOC, 6001009);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001010, "MoAffixForm")]
		public ILcmOwningCollection<IMoAffixForm> AffixFormsOC => GetVector(ref m_AffixFormsOC, 6001010);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001011, "MoInflAffMsa")]
		public ILcmOwningCollection<IMoInflAffMsa> AffixMsasOC => GetVector(ref m_AffixMsasOC, 6001011);

		[ModelProperty(CellarPropertyType.OwningCollection, 6001012, "MoInflAffixTemplate")]
		public ILcmOwningCollection<IMoInflAffixTemplate> AffixTemplatesOC => GetVector(ref m_AffixTemplatesOC, 6001012);
	}
	#endregion LangProject
}
