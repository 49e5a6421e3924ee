/*
 * Defines morphology classes that carry no properties of their own: an abstract base for
 * derivation traces, plus four concrete classes for affix templates, slots, affix forms and
 * inflectional affix information. The concrete classes only identify themselves by class number
 * and name and require an owner. LangProject owns each kind in its own collection:
 * AffixTemplatesOC, AffixSlotsOC, AffixFormsOC and AffixMsasOC.
 */
using System;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region MoDerivTrace
	/// <summary>
	/// The base of the derivation traces.
	/// </summary>
	internal abstract class MoDerivTrace : CmObject, IMoDerivTrace
	{
		/// <summary>
		/// Protected, so only subclasses can build this abstract base; it has no ModelClass
		/// attribute and no class number.
		/// </summary>
		protected MoDerivTrace()
		{
		}

		protected MoDerivTrace(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

	}
	#endregion MoDerivTrace

	#region MoInflAffixTemplate
	/// <summary>
	/// An inflectional affix template.
	/// </summary>
	[ModelClass(5033, "IMoInflAffixTemplate")]
	internal class MoInflAffixTemplate : CmObject, IMoInflAffixTemplate
	{
		internal MoInflAffixTemplate()
		{
		}

		internal MoInflAffixTemplate(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Requires an owner, such as LangProject.AffixTemplatesOC.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "MoInflAffixTemplate";

		/// <summary>
		/// The class numbers in this file are 5033, 5035, 5036 and 5038, each repeated in its
		/// ModelClass attribute.
		/// </summary>
		public override int ClassID => 5033;
	}
	#endregion MoInflAffixTemplate

	#region MoInflAffixSlot
	/// <summary>
	/// A slot of an affix template.
	/// </summary>
	[ModelClass(5036, "IMoInflAffixSlot")]
	internal class MoInflAffixSlot : CmObject, IMoInflAffixSlot
	{
		internal MoInflAffixSlot()
		{
		}

		internal MoInflAffixSlot(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "MoInflAffixSlot";

		public override int ClassID => 5036;
	}
	#endregion MoInflAffixSlot

	#region MoAffixForm
	/// <summary>
	/// A form of an affix.
	/// </summary>
	[ModelClass(5035, "IMoAffixForm")]
	internal class MoAffixForm : CmObject, IMoAffixForm
	{
		internal MoAffixForm()
		{
		}

		internal MoAffixForm(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "MoAffixForm";

		public override int ClassID => 5035;
	}
	#endregion MoAffixForm

	#region MoInflAffMsa
	/// <summary>
	/// The inflectional grammatical information of an affix.
	/// </summary>
	[ModelClass(5038, "IMoInflAffMsa")]
	internal class MoInflAffMsa : CmObject, IMoInflAffMsa
	{
		internal MoInflAffMsa()
		{
		}

		internal MoInflAffMsa(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Owned through LangProject.AffixMsasOC.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "MoInflAffMsa";

		public override int ClassID => 5038;
	}
	#endregion MoInflAffMsa
}
