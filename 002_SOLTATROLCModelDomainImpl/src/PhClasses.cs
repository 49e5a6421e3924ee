/*
 * Defines the phonology classes. Phoneme sets own phonemes, and phonemes own a sequence of codes.
 * Environments and natural classes carry multi-string names; feature constraints refer to a
 * feature definition; rule features refer to another object. There are also segment rules and
 * abstract bases for contexts and variables. Multi-string properties build a MultiUnicodeAccessor
 * under the SyncRoot lock on first read and return it afterwards. Vector properties hand their
 * backing field to GetVector, and atomic references go through GetAtomic and SetReferenceAtomic.
 */
using System;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region PhPhonemeSet
	/// <summary>
	/// A set of phonemes.
	/// </summary>
	[ModelClass(5089, "IPhPhonemeSet")]
	internal class PhPhonemeSet : CmObject, IPhPhonemeSet
	{
		private LcmOwningCollection<IPhPhoneme> m_PhonemesOC;

		internal PhPhonemeSet()
		{
		}

		internal PhPhonemeSet(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhPhonemeSet";

		public override int ClassID => 5089;

		/// <summary>
		/// Field 5089001 is class number 5089 plus 001; PhPhoneme.CodesOS follows the same rule
		/// with 5092001.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningCollection, 5089001, "PhPhoneme")]
		public ILcmOwningCollection<IPhPhoneme> PhonemesOC => GetVector(ref m_PhonemesOC, 5089001);
	}
	#endregion PhPhonemeSet

	#region PhPhoneme
	/// <summary>
	/// A phoneme with its codes.
	/// </summary>
	[ModelClass(5092, "IPhPhoneme")]
	internal class PhPhoneme : CmObject, IPhPhoneme
	{
		private LcmOwningSequence<IPhCode> m_CodesOS;

		internal PhPhoneme()
		{
		}

		internal PhPhoneme(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhPhoneme";

		public override int ClassID => 5092;

		/// <summary>
		/// An owning sequence, the only one in this file; the other vectors here are owning
		/// collections.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningSequence, 5092001, "PhCode")]
		public ILcmOwningSequence<IPhCode> CodesOS => GetVector(ref m_CodesOS, 5092001);
	}
	#endregion PhPhoneme

	#region PhCode
	/// <summary>
	/// One way of writing a phoneme.
	/// </summary>
	[ModelClass(5098, "IPhCode")]
	internal class PhCode : CmObject, IPhCode
	{
		private IMultiUnicode m_Representation;

		internal PhCode()
		{
		}

		internal PhCode(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhCode";

		public override int ClassID => 5098;

		[ModelProperty(CellarPropertyType.MultiUnicode, 5098001, "MultiUnicodeAccessor")]
		public IMultiUnicode Representation
		{
			get
			{
				// The lock makes the check and the creation one step, so concurrent first reads
				// share one accessor for field 5098001 instead of each creating its own.
				lock (SyncRoot)
				{
					if (m_Representation == null)
						m_Representation = new MultiUnicodeAccessor(this, 5098001);
				}
				return m_Representation;
			}
		}
	}
	#endregion PhCode

	#region PhEnvironment
	/// <summary>
	/// A phonological environment.
	/// </summary>
	[ModelClass(5097, "IPhEnvironment")]
	internal class PhEnvironment : CmObject, IPhEnvironment
	{
		private IMultiUnicode m_Name;

		internal PhEnvironment()
		{
		}

		internal PhEnvironment(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhEnvironment";

		public override int ClassID => 5097;

		[ModelProperty(CellarPropertyType.MultiUnicode, 5097001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				// Same lazy creation under the lock, with field 5097001.
				lock (SyncRoot)
				{
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 5097001);
				}
				// Returned outside the lock; once set, the field never returns to null.
				// ShortNameTSS reads this property, so it too creates the accessor on first use.
				return m_Name;
			}
		}

		/// <summary>
		/// The best analysis alternative of the name.
		/// </summary>
		public override ITsString ShortNameTSS => Name.BestAnalysisAlternative;
	}
	#endregion PhEnvironment

	#region PhNaturalClass
	/// <summary>
	/// A natural class of phonemes.
	/// </summary>
	[ModelClass(5093, "IPhNaturalClass")]
	internal class PhNaturalClass : CmObject, IPhNaturalClass
	{
		private IMultiUnicode m_Name;
		private IMultiUnicode m_Abbreviation;

		internal PhNaturalClass()
		{
		}

		internal PhNaturalClass(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhNaturalClass";

		public override int ClassID => 5093;

		[ModelProperty(CellarPropertyType.MultiUnicode, 5093001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				lock (SyncRoot)
				{
					// Same lazy creation as PhEnvironment.Name, with field 5093001; Abbreviation
					// uses 5093002 and its own field.
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 5093001);
				}
				return m_Name;
			}
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 5093002, "MultiUnicodeAccessor")]
		public IMultiUnicode Abbreviation
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Abbreviation == null)
						m_Abbreviation = new MultiUnicodeAccessor(this, 5093002);
				}
				return m_Abbreviation;
			}
		}

		/// <summary>
		/// The best analysis alternative of the name.
		/// </summary>
		public override ITsString ShortNameTSS => Name.BestAnalysisAlternative;
	}
	#endregion PhNaturalClass

	#region PhFeatureConstraint
	/// <summary>
	/// A constraint on a feature, used by rule contexts.
	/// </summary>
	[ModelClass(5096, "IPhFeatureConstraint")]
	internal class PhFeatureConstraint : CmObject, IPhFeatureConstraint
	{
		/// <summary>
		/// Held as object and cast to IFsFeatDefn on read; only referenced, since
		/// LangProject.FeaturesOC is an owner of feature definitions.
		/// </summary>
		private object m_FeatureRA;

		internal PhFeatureConstraint()
		{
		}

		internal PhFeatureConstraint(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhFeatureConstraint";

		public override int ClassID => 5096;

		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5096001, "FsFeatDefn")]
		public IFsFeatDefn FeatureRA
		{
			get { return (IFsFeatDefn)GetAtomic(ref m_FeatureRA); }
			set { SetReferenceAtomic(ref m_FeatureRA, value, 5096001); }
		}
	}
	#endregion PhFeatureConstraint

	#region PhSegmentRule
	/// <summary>
	/// A phonological rule.
	/// </summary>
	[ModelClass(5129, "IPhSegmentRule")]
	internal class PhSegmentRule : CmObject, IPhSegmentRule
	{
		/// <summary>
		/// A segment rule has no properties here, only its class number 5129, its name and its
		/// owner rule.
		/// </summary>
		internal PhSegmentRule()
		{
		}

		internal PhSegmentRule(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhSegmentRule";

		public override int ClassID => 5129;
	}
	#endregion PhSegmentRule

	#region PhPhonRuleFeat
	/// <summary>
	/// A rule feature: a possibility that stands for a natural class or environment.
	/// </summary>
	[ModelClass(5131, "IPhPhonRuleFeat")]
	internal class PhPhonRuleFeat : CmPossibility, IPhPhonRuleFeat
	{
		/// <summary>
		/// Read without a cast, so any object, such as a PhNaturalClass or a PhEnvironment, can be
		/// the item.
		/// </summary>
		private object m_ItemRA;

		internal PhPhonRuleFeat()
		{
		}

		internal PhPhonRuleFeat(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Inherits Name and Abbreviation with fields 7001 and 7002 from CmPossibility, and
		/// overrides the class identity with 5131.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PhPhonRuleFeat";

		public override int ClassID => 5131;

		/// <summary>
		/// Typed as the generic CmObject, so the setter accepts any ICmObject; a caller wanting a
		/// natural class has to test or cast the result.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 5131001, "CmObject")]
		public ICmObject ItemRA
		{
			get { return GetAtomic(ref m_ItemRA); }
			set { SetReferenceAtomic(ref m_ItemRA, value, 5131001); }
		}
	}
	#endregion PhPhonRuleFeat

	#region PhContextOrVar
	/// <summary>
	/// The base of the phonological contexts and variables.
	/// </summary>
	internal abstract class PhContextOrVar : CmObject, IPhContextOrVar
	{
		/// <summary>
		/// Abstract, with protected constructors and no ModelClass attribute; PhSimpleContext
		/// builds on it, and its constructors chain through here to CmObject.
		/// </summary>
		protected PhContextOrVar()
		{
		}

		protected PhContextOrVar(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

	}
	#endregion PhContextOrVar

	#region PhSimpleContext
	/// <summary>
	/// The base of the simple contexts.
	/// </summary>
	internal abstract class PhSimpleContext : PhContextOrVar, IPhSimpleContext
	{
		/// <summary>
		/// Subclasses pass the cache, hvo and guid up through PhContextOrVar to CmObject.
		/// </summary>
		protected PhSimpleContext()
		{
		}

		protected PhSimpleContext(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

	}
	#endregion PhSimpleContext
}
