using System;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel.DomainImpl
{
	internal sealed class CmObjectId : ICmObjectId
	{
		internal CmObjectId(Guid guid)
		{
			Guid = guid;
		}

		public Guid Guid { get; }
	}

	internal sealed class CmObjectIdFactory : ICmObjectIdFactory
	{
		public ICmObjectId FromGuid(Guid guid) => new CmObjectId(guid);
	}

	internal class Repository<T> : IRepository<T>
	{
		private readonly LcmCache m_cache;

		internal Repository(LcmCache cache)
		{
			m_cache = cache;
		}

		public T GetObject(Guid guid) => (T)m_cache.GetObject(guid);
	}

	/// <summary>
	/// Makes a new object of TImpl; it is initialized when an owner takes it.
	/// </summary>
	internal abstract class LcmFactory<T, TImpl> where TImpl : CmObject, T
	{
		public T Create() => (T)Activator.CreateInstance(typeof(TImpl), true);
	}
}
