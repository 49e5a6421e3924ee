/*
 * Defines domain classes layered on CmObject for structured texts, agent evaluations, wordform
 * analyses, possibility lists and their items, and header-footer sets. Every class gives the same
 * number in its ModelClass attribute and its ClassID, names itself in ClassName, and requires an
 * owner. Properties carry ModelProperty attributes whose field numbers extend the class number.
 * Each property either hands a backing field to a base-class helper or builds a multi-string
 * accessor on first read.
 */
using System;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region StText
	/// <summary>
	/// A structured text (the notes of an agent).
	/// </summary>
	[ModelClass(14, "IStText")]
	internal class StText : CmObject, IStText
	{
		/// <summary>
		/// Two constructors: one with no arguments, and one that hands the cache, hvo and guid to
		/// the CmObject base; every class in these files follows the same pair.
		/// </summary>
		internal StText()
		{
		}

		internal StText(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Every class here returns kOwnerRequired; only LangProject returns kOwnerProhibited.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "StText";

		public override int ClassID => 14;
	}
	#endregion StText

	#region CmAgentEvaluation
	/// <summary>
	/// An agent's approval or disapproval, which analyses refer to.
	/// </summary>
	[ModelClass(32, "ICmAgentEvaluation")]
	internal class CmAgentEvaluation : CmObject, ICmAgentEvaluation
	{
		internal CmAgentEvaluation()
		{
		}

		internal CmAgentEvaluation(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "CmAgentEvaluation";

		public override int ClassID => 32;
	}
	#endregion CmAgentEvaluation

	#region WfiAnalysis
	/// <summary>
	/// An analysis of a wordform, with the evaluations agents give it.
	/// </summary>
	[ModelClass(5059, "IWfiAnalysis")]
	internal class WfiAnalysis : CmObject, IWfiAnalysis
	{
		private LcmReferenceCollection<ICmAgentEvaluation> m_EvaluationsRC;

		internal WfiAnalysis()
		{
		}

		internal WfiAnalysis(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "WfiAnalysis";

		public override int ClassID => 5059;

		/// <summary>
		/// Field number 5059001 is the class number 5059 followed by 001, the pattern every
		/// property here keeps. m_EvaluationsRC is passed by reference so GetVector can store into
		/// it.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceCollection, 5059001, "CmAgentEvaluation")]
		public ILcmReferenceCollection<ICmAgentEvaluation> EvaluationsRC => GetVector(ref m_EvaluationsRC, 5059001);
	}
	#endregion WfiAnalysis

	#region CmPossibilityList
	/// <summary>
	/// A list of possibilities.
	/// </summary>
	[ModelClass(8, "ICmPossibilityList")]
	internal class CmPossibilityList : CmObject, ICmPossibilityList
	{
		private LcmOwningSequence<ICmPossibility> m_PossibilitiesOS;

		internal CmPossibilityList()
		{
		}

		internal CmPossibilityList(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "CmPossibilityList";

		public override int ClassID => 8;

		/// <summary>
		/// Field 8001 and the item type CmPossibility tie this list to the CmPossibility class
		/// below.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningSequence, 8001, "CmPossibility")]
		public ILcmOwningSequence<ICmPossibility> PossibilitiesOS => GetVector(ref m_PossibilitiesOS, 8001);
	}
	#endregion CmPossibilityList

	#region CmPossibility
	/// <summary>
	/// An item of a possibility list.
	/// </summary>
	[ModelClass(7, "ICmPossibility")]
	internal class CmPossibility : CmObject, ICmPossibility
	{
		private IMultiUnicode m_Name;
		private IMultiUnicode m_Abbreviation;

		internal CmPossibility()
		{
		}

		internal CmPossibility(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "CmPossibility";

		public override int ClassID => 7;

		[ModelProperty(CellarPropertyType.MultiUnicode, 7001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				// The lock makes the null check and the creation one step, so concurrent first
				// reads create a single MultiUnicodeAccessor for field 7001, and every later read
				// gets that same instance.
				lock (SyncRoot)
				{
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 7001);
				}
				// Read after the lock is released; the field is never set back to null here, so it
				// stays assigned.
				return m_Name;
			}
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 7002, "MultiUnicodeAccessor")]
		public IMultiUnicode Abbreviation
		{
			get
			{
				// Same lazy creation as Name, bound to field 7002 and its own backing field.
				lock (SyncRoot)
				{
					if (m_Abbreviation == null)
						m_Abbreviation = new MultiUnicodeAccessor(this, 7002);
				}
				return m_Abbreviation;
			}
		}
	}
	#endregion CmPossibility

	#region PubHFSet
	/// <summary>
	/// A set of headers and footers of a publication division.
	/// </summary>
	[ModelClass(46, "IPubHFSet")]
	internal class PubHFSet : CmObject, IPubHFSet
	{
		internal PubHFSet()
		{
		}

		internal PubHFSet(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "PubHFSet";

		public override int ClassID => 46;
	}
	#endregion PubHFSet
}
