/*
 * Defines the feature-system classes: a closed feature that owns its symbolic values, and an
 * abstract feature specification that refers to a feature definition. Two specifications hold
 * either a referenced symbolic value or an owned feature structure. Feature structures and
 * disjunctions own each other, so structures can nest. Atomic properties keep their target in an
 * object field, read through GetAtomic and written through SetReferenceAtomic or SetOwningAtomic;
 * the setter chosen marks reference versus ownership.
 */
using System;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region FsClosedFeature
	/// <summary>
	/// A feature with a closed set of symbolic values, which it owns.
	/// </summary>
	[ModelClass(50, "IFsClosedFeature")]
	internal class FsClosedFeature : FsFeatDefn, IFsClosedFeature
	{
		private LcmOwningCollection<IFsSymFeatVal> m_ValuesOC;

		internal FsClosedFeature()
		{
		}

		internal FsClosedFeature(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "FsClosedFeature";

		public override int ClassID => 50;

		/// <summary>
		/// Field 50001 owns FsSymFeatVal objects, the same type FsClosedValue.ValueRA refers to.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningCollection, 50001, "FsSymFeatVal")]
		public ILcmOwningCollection<IFsSymFeatVal> ValuesOC => GetVector(ref m_ValuesOC, 50001);
	}
	#endregion FsClosedFeature

	#region FsFeatureSpecification
	/// <summary>
	/// A value given to a feature.
	/// </summary>
	[ModelClass(56, "IFsFeatureSpecification")]
	internal abstract class FsFeatureSpecification : CmObject, IFsFeatureSpecification
	{
		/// <summary>
		/// Held as object and cast in FeatureRA, so a stored object of another type would throw
		/// InvalidCastException on read; null passes the cast and reads as null.
		/// </summary>
		private object m_FeatureRA;

		/// <summary>
		/// Protected because the class is abstract; FsClosedValue and FsComplexValue pass the
		/// cache, hvo and guid through here to CmObject.
		/// </summary>
		protected FsFeatureSpecification()
		{
		}

		protected FsFeatureSpecification(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		/// <summary>
		/// Field 56001 uses the base class number 56, so both subclasses share it alongside their
		/// own 51001 or 53001 value field.
		/// </summary>
		[ModelProperty(CellarPropertyType.ReferenceAtomic, 56001, "FsFeatDefn")]
		public IFsFeatDefn FeatureRA
		{
			get { return (IFsFeatDefn)GetAtomic(ref m_FeatureRA); }
			// A reference, not ownership; LangProject.FeaturesOC is one owner of feature
			// definitions.
			set { SetReferenceAtomic(ref m_FeatureRA, value, 56001); }
		}
	}
	#endregion FsFeatureSpecification

	#region FsClosedValue
	/// <summary>
	/// A feature specification whose value is a symbolic value.
	/// </summary>
	[ModelClass(51, "IFsClosedValue")]
	internal class FsClosedValue : FsFeatureSpecification, IFsClosedValue
	{
		private object m_ValueRA;

		internal FsClosedValue()
		{
		}

		internal FsClosedValue(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "FsClosedValue";

		public override int ClassID => 51;

		[ModelProperty(CellarPropertyType.ReferenceAtomic, 51001, "FsSymFeatVal")]
		public IFsSymFeatVal ValueRA
		{
			get { return (IFsSymFeatVal)GetAtomic(ref m_ValueRA); }
			// Only a reference; the symbolic value's owner is elsewhere, such as a closed
			// feature's ValuesOC.
			set { SetReferenceAtomic(ref m_ValueRA, value, 51001); }
		}
	}
	#endregion FsClosedValue

	#region FsComplexValue
	/// <summary>
	/// A feature specification whose value is a feature structure.
	/// </summary>
	[ModelClass(53, "IFsComplexValue")]
	internal class FsComplexValue : FsFeatureSpecification, IFsComplexValue
	{
		private object m_ValueOA;

		internal FsComplexValue()
		{
		}

		internal FsComplexValue(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "FsComplexValue";

		public override int ClassID => 53;

		[ModelProperty(CellarPropertyType.OwningAtomic, 53001, "FsFeatStruc")]
		public IFsFeatStruc ValueOA
		{
			get { return (IFsFeatStruc)GetAtomic(ref m_ValueOA); }
			// SetOwningAtomic makes this specification the owner of the structure. That structure
			// can own further specifications, including complex values, so nesting has no fixed
			// depth.
			set { SetOwningAtomic(ref m_ValueOA, value, 53001); }
		}
	}
	#endregion FsComplexValue

	#region FsFeatStruc
	/// <summary>
	/// A feature structure: feature specifications and disjunctions.
	/// </summary>
	[ModelClass(57, "IFsFeatStruc")]
	internal class FsFeatStruc : CmObject, IFsFeatStruc
	{
		private LcmOwningCollection<IFsFeatureSpecification> m_FeatureSpecsOC;
		private LcmOwningCollection<IFsFeatStrucDisj> m_FeatureDisjunctionsOC;

		internal FsFeatStruc()
		{
		}

		internal FsFeatStruc(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "FsFeatStruc";

		public override int ClassID => 57;

		/// <summary>
		/// A structure owns its plain specifications in field 57001 and its disjunctions in 57002.
		/// Each disjunction owns alternative structures through ContentsOC in field 58001.
		/// </summary>
		[ModelProperty(CellarPropertyType.OwningCollection, 57001, "FsFeatureSpecification")]
		public ILcmOwningCollection<IFsFeatureSpecification> FeatureSpecsOC => GetVector(ref m_FeatureSpecsOC, 57001);

		[ModelProperty(CellarPropertyType.OwningCollection, 57002, "FsFeatStrucDisj")]
		public ILcmOwningCollection<IFsFeatStrucDisj> FeatureDisjunctionsOC => GetVector(ref m_FeatureDisjunctionsOC, 57002);
	}
	#endregion FsFeatStruc

	#region FsFeatStrucDisj
	/// <summary>
	/// A disjunction of feature structures.
	/// </summary>
	[ModelClass(58, "IFsFeatStrucDisj")]
	internal class FsFeatStrucDisj : CmObject, IFsFeatStrucDisj
	{
		private LcmOwningCollection<IFsFeatStruc> m_ContentsOC;

		internal FsFeatStrucDisj()
		{
		}

		internal FsFeatStrucDisj(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "FsFeatStrucDisj";

		public override int ClassID => 58;

		[ModelProperty(CellarPropertyType.OwningCollection, 58001, "FsFeatStruc")]
		public ILcmOwningCollection<IFsFeatStruc> ContentsOC => GetVector(ref m_ContentsOC, 58001);
	}
	#endregion FsFeatStrucDisj
}
