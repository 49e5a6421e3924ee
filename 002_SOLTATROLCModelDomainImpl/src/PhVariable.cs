using System;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region PhVariable
	/// <summary>
	/// Has no properties of its own; owner is required, and storage and references are all handled
	/// by PhContextOrVar.
	/// </summary>
	[ModelClass(5088, "IPhVariable")]
	internal class PhVariable : PhContextOrVar, IPhVariable
	{
		#region Construction, Initialization, and Disposal
		/// <summary />
		internal PhVariable()
		{
		}

		/// <summary />
		internal PhVariable(LcmCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		#endregion // Construction, Initialization, and Disposal

		#region Basic Properties
		/// <summary>
		/// Implmentation of abstract method for general use.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		/// <summary>
		/// Class name accessor.
		/// </summary>
		public override string ClassName => "PhVariable";
		/// <summary>
		/// Class ID accessor.
		/// </summary>
		public override int ClassID => 5088;

		#endregion // Basic Properties
	}
	#endregion PhVariable
}
