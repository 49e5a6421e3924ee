using System;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;

namespace SOLTATRO.LCModel.Infrastructure
{
	/// <summary>
	/// Marks a domain class with its class id and the name of its public interface.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	internal sealed class ModelClassAttribute : Attribute
	{
		internal ModelClassAttribute(int classId, string interfaceName)
		{
			ClassId = classId;
			InterfaceName = interfaceName;
		}

		internal int ClassId { get; }
		internal string InterfaceName { get; }
	}

	/// <summary>
	/// Marks a model property with its kind, field id and signature (target class or value type).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	internal sealed class ModelPropertyAttribute : Attribute
	{
		internal ModelPropertyAttribute(CellarPropertyType propertyType, int flid, string signature)
		{
			PropertyType = propertyType;
			Flid = flid;
			Signature = signature;
		}

		internal CellarPropertyType PropertyType { get; }
		internal int Flid { get; }
		internal string Signature { get; }
	}

	public enum ObjectPropertyType
	{
		Owning,
		Reference
	}

	internal static class SharedConstants
	{
		internal const string Objsur = "objsur";
	}

	/// <summary>
	/// Stands for an object, by its guid, until the object is first read.
	/// </summary>
	internal interface ICmObjectId
	{
		Guid Guid { get; }
	}

	internal interface ICmObjectIdFactory
	{
		ICmObjectId FromGuid(Guid guid);
	}

	/// <summary>
	/// What a domain class needs while it reads its fields from XML.
	/// </summary>
	internal class LoadingServices
	{
		internal ICmObjectIdFactory m_objIdFactory;
		internal ILgWritingSystemFactory m_wsf;
		internal IUnitOfWorkService m_uowService;
	}

	/// <summary>
	/// Records each change to an object, with its old and new value, in the current unit of work.
	/// Owning atomic values are recorded by guid (Guid.Empty for none), vectors by their guids.
	/// </summary>
	internal interface IUnitOfWorkService
	{
		void RegisterObjectAsModified<T>(ICmObject obj, int flid, T oldValue, T newValue);
		/// <summary>A reference atomic property: the targets' incoming references change too.</summary>
		void RegisterObjectAsModifiedRef(ICmObject obj, int flid, Guid oldValue, Guid newValue);
		/// <summary>One alternative of a multi-string property; each string carries its writing system.</summary>
		void RegisterMultiStringModified(ICmObject obj, int flid, ITsString oldValue, ITsString newValue);
		void RegisterObjectAsCreated(ICmObject obj);
		/// <summary>Records a deletion with the object's XML from before it, to bring it back.</summary>
		void RegisterObjectAsDeleted(ICmObject obj, XElement xml);
	}

	internal interface IServiceLocatorInternal
	{
		IUnitOfWorkService UnitOfWorkService { get; }
	}

	internal interface ICmObjectInternal
	{
		void InitializeNewCmObject(LcmCache cache, ICmObject owner, int flid, int ord);
		void SetOwner(ICmObject owner, int flid, int ord);
		void DeleteObject();
		void AddIncomingRef(ICmObject referrer);
		void RemoveIncomingRef(ICmObject referrer);
		void RemoveObjectSideEffects(DomainImpl.RemoveObjectEventArgs e);
	}

	internal interface ILcmVectorInternal
	{
		void LoadFromDataStoreInternal(XElement prop, ICmObjectIdFactory factory);
		/// <summary>
		/// Makes the vector hold the objects with these guids; without the accessor the items are
		/// put in place directly, with no record (undo and redo).
		/// </summary>
		void ReplaceAll(Guid[] guids, bool useAccessor);
	}

	internal interface ILcmClearForDelete
	{
		void Clear(bool forDeleteObj);
	}

	internal interface ILcmOwningSequenceInternal<T>
	{
		void RemoveOwnee(T removee);
	}

	/// <summary>
	/// A reference vector takes its owner out of its targets' incoming references and puts it back.
	/// </summary>
	internal interface IVector
	{
		void ClearForUndo();
		void RestoreAfterUndo();
	}
}
