using System;
using System.Collections.Generic;
using SOLTATRO.LCModel.Core.KernelInterfaces;

namespace SOLTATRO.LCModel
{
	#region Objects
	public enum ClassOwnershipStatus
	{
		kOwnerRequired,
		kOwnerProhibited
	}

	/// <summary>
	/// What every object of the model offers.
	/// </summary>
	public interface ICmObject
	{
		int Hvo { get; }
		Guid Guid { get; }
		/// <summary>Null only for the LangProject.</summary>
		ICmObject Owner { get; }
		/// <summary>False once the object is deleted.</summary>
		bool IsValidObject { get; }
		/// <summary>The objects that refer to this one.</summary>
		IEnumerable<ICmObject> ReferringObjects { get; }
		string ShortName { get; }
		ITsString ShortNameTSS { get; }
		/// <summary>Deletes the object with what it owns, and drops every reference to it.</summary>
		void Delete();
	}

	public class LcmObjectDeletedException : Exception
	{
		public LcmObjectDeletedException(string message) : base(message)
		{
		}
	}

	public class LcmObjectUninitializedException : Exception
	{
		public LcmObjectUninitializedException(string message) : base(message)
		{
		}
	}
	#endregion

	#region Vectors
	public interface ILcmVector<T> : IEnumerable<T>
	{
		int Count { get; }
		T this[int index] { get; }
		int IndexOf(T obj);
		bool Contains(T obj);
		IEnumerable<ICmObject> Objects { get; }
		Guid[] ToGuidArray();
		void Add(T obj);
		void Remove(T obj);
	}

	/// <summary>
	/// An owning sequence: adding an object gives it this owner, removing it deletes it.
	/// </summary>
	public interface ILcmOwningSequence<T> : ILcmVector<T>
	{
		void Insert(int index, T obj);
		void Replace(int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd);
	}

	public interface ILcmReferenceSequence<T> : ILcmVector<T>
	{
		void Insert(int index, T obj);
		void Replace(int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd);
	}

	public interface ILcmOwningCollection<T> : ILcmVector<T>
	{
	}

	public interface ILcmReferenceCollection<T> : ILcmVector<T>
	{
	}

	/// <summary>
	/// Finds the objects of one kind in the cache.
	/// </summary>
	public interface IRepository<T>
	{
		T GetObject(Guid guid);
	}
	#endregion

	#region Values
	public enum Opinions
	{
		approves,
		disapproves,
		noopinion
	}

	public enum BindingSide
	{
		Left,
		Right
	}

	public enum MultiPageLayout
	{
		kSimple,
		kDuplex,
		kBooklet
	}

	public enum DivisionStartOption
	{
		Continuous,
		NewColumn,
		NewPage,
		OddPage
	}

	public static class CmAgentTags
	{
		public const int kClassId = 23;
		public const int kflidName = 23001;
		public const int kflidStateInformation = 23002;
		public const int kflidHuman = 23003;
		public const int kflidNotes = 23004;
		public const int kflidVersion = 23005;
		public const int kflidApproves = 23006;
		public const int kflidDisapproves = 23007;
	}

	public static class PubDivisionTags
	{
		public const int kClassId = 43;
		public const int kflidDifferentFirstHF = 43001;
		public const int kflidDifferentEvenHF = 43002;
		public const int kflidStartAt = 43003;
		public const int kflidPageLayout = 43004;
		public const int kflidHFSet = 43005;
		public const int kflidNumColumns = 43006;
	}

	public static class PubPageLayoutTags
	{
		public const int kClassId = 44;
		public const int kflidName = 44001;
		public const int kflidDescription = 44002;
		public const int kflidMarginTop = 44003;
		public const int kflidMarginBottom = 44004;
		public const int kflidMarginInside = 44005;
		public const int kflidMarginOutside = 44006;
		public const int kflidPosHeader = 44007;
		public const int kflidPosFooter = 44008;
		public const int kflidIsBuiltIn = 44010;
		public const int kflidIsModified = 44011;
	}
	#endregion
}
