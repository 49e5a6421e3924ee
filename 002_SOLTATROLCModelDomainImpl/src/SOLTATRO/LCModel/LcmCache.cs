using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.DomainImpl;
using SOLTATRO.LCModel.Infrastructure;

namespace SOLTATRO.LCModel
{
	/// <summary>
	/// An in-memory project: every object by guid and hvo, its services, its units of work.
	/// </summary>
	public sealed class LcmCache
	{
		public const int kNullHvo = 0;
		public const int kNewObj = -1;
		public const int kDeletedObj = -2;

		private readonly Dictionary<Guid, ICmObject> m_objectsByGuid = new Dictionary<Guid, ICmObject>();
		private readonly Dictionary<int, ICmObject> m_objectsByHvo = new Dictionary<int, ICmObject>();
		private int m_lastHvo;
		private readonly UnitOfWorkService m_uowService;

		private LcmCache(IEnumerable<string> analysisWss, IEnumerable<string> vernacularWss)
		{
			m_uowService = new UnitOfWorkService(this);
			ServiceLocator = new LcmServiceLocator(this, m_uowService, analysisWss, vernacularWss);
			DomainDataByFlid = new DomainDataByFlid();
		}

		#region Start
		/// <summary>
		/// A new project: a LangProject with its phonological data, one analysis and one
		/// vernacular writing system, given by id (e.g. "en", "xyz").
		/// </summary>
		public static LcmCache CreateNewProject(string analysisWs, string vernacularWs)
		{
			var cache = new LcmCache(new[] { analysisWs }, new[] { vernacularWs });
			var langProject = new LangProject(cache, cache.m_lastHvo + 1, Guid.NewGuid());
			cache.Register(langProject, langProject.Hvo);
			cache.LangProject = langProject;
			langProject.PhonologicalDataOA = new PhPhonData();
			langProject.PhonologicalDataOA.PhonRuleFeatsOA = new CmPossibilityList();
			return cache;
		}
		#endregion

		#region Properties
		public LcmServiceLocator ServiceLocator { get; }

		public ILangProject LangProject { get; private set; }

		public ILgWritingSystemFactory WritingSystemFactory => ServiceLocator.WritingSystems;

		/// <summary>
		/// Gets and sets the fields of any object by field id.
		/// </summary>
		public DomainDataByFlid DomainDataByFlid { get; }
		#endregion

		#region Units of work
		/// <summary>
		/// Starts recording changes; EndUnitOfWork closes the unit, which Undo can then take back.
		/// </summary>
		public void BeginUnitOfWork() => m_uowService.Begin();

		public void EndUnitOfWork() => m_uowService.End();

		public bool CanUndo => m_uowService.CanUndo;

		public bool CanRedo => m_uowService.CanRedo;

		public void Undo() => m_uowService.Undo();

		public void Redo() => m_uowService.Redo();
		#endregion

		#region Objects
		/// <summary>
		/// Puts obj in the tables, under hvo or (kNewObj) a new one; returns the hvo.
		/// </summary>
		internal int Register(ICmObject obj, int hvo)
		{
			if (hvo == kNewObj)
				hvo = m_lastHvo + 1;
			m_lastHvo = Math.Max(m_lastHvo, hvo);
			m_objectsByGuid[obj.Guid] = obj;
			m_objectsByHvo[hvo] = obj;
			return hvo;
		}

		internal void Unregister(ICmObject obj)
		{
			m_objectsByGuid.Remove(obj.Guid);
			m_objectsByHvo.Remove(obj.Hvo);
		}

		internal ICmObject GetObject(Guid guid)
		{
			ICmObject obj;
			if (!m_objectsByGuid.TryGetValue(guid, out obj))
				throw new KeyNotFoundException(string.Format("No object with guid {0}.", guid));
			return obj;
		}

		internal ICmObject GetObject(int hvo)
		{
			ICmObject obj;
			if (!m_objectsByHvo.TryGetValue(hvo, out obj))
				throw new KeyNotFoundException(string.Format("No object with hvo {0}.", hvo));
			return obj;
		}

		internal LoadingServices MakeLoadingServices()
		{
			return new LoadingServices { m_objIdFactory = new CmObjectIdFactory(), m_wsf = WritingSystemFactory, m_uowService = m_uowService };
		}
		#endregion

		#region Save and load
		/// <summary>
		/// Saves every object of the project, and its writing systems, to one XML file.
		/// </summary>
		public void Save(string path)
		{
			var wss = ServiceLocator.WritingSystems;
			using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = false }))
			{
				writer.WriteStartElement("languageproject");
				writer.WriteAttributeString("analysisWss", string.Join(" ", wss.AnalysisWritingSystems.Select(ws => ws.Id)));
				writer.WriteAttributeString("vernacularWss", string.Join(" ", wss.VernacularWritingSystems.Select(ws => ws.Id)));
				foreach (CmObject obj in m_objectsByHvo.OrderBy(pair => pair.Key).Select(pair => pair.Value))
					obj.ToXml(writer);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Loads a file that Save wrote into a new cache. Each object is made from its class name;
		/// its fields hold ids until first read.
		/// </summary>
		public static LcmCache Load(string path)
		{
			var root = XDocument.Load(path, LoadOptions.PreserveWhitespace).Root;
			var cache = new LcmCache(((string)root.Attribute("analysisWss")).Split(' '), ((string)root.Attribute("vernacularWss")).Split(' '));
			var classes = typeof(LcmCache).Assembly.GetTypes().Where(t => t.GetCustomAttribute<ModelClassAttribute>() != null).ToDictionary(t => t.Name);
			var loaded = new List<Tuple<CmObject, XElement>>();
			foreach (var rt in root.Elements("rt"))
			{
				var obj = (CmObject)Activator.CreateInstance(classes[(string)rt.Attribute("class")], BindingFlags.NonPublic | BindingFlags.Instance, null,
					new object[] { cache, cache.m_lastHvo + 1, new Guid((string)rt.Attribute("guid")) }, null);
				cache.Register(obj, obj.Hvo);
				loaded.Add(Tuple.Create(obj, rt));
			}
			var loadingServices = cache.MakeLoadingServices();
			foreach (var item in loaded)
				item.Item1.LoadFromXml(item.Item2, loadingServices);
			foreach (var item in loaded)
				item.Item1.AddIncomingRefsOnReferencedObjects();
			cache.LangProject = (ILangProject)loaded.Single(item => item.Item1.Owner == null).Item1;
			return cache;
		}
		#endregion
	}

	/// <summary>
	/// Gives the factories, repositories and writing systems of one cache.
	/// </summary>
	public sealed class LcmServiceLocator : IServiceLocatorInternal
	{
		private readonly LcmCache m_cache;
		private readonly IUnitOfWorkService m_uowService;
		private readonly Dictionary<Type, object> m_instances = new Dictionary<Type, object>();

		internal LcmServiceLocator(LcmCache cache, IUnitOfWorkService uowService, IEnumerable<string> analysisWss, IEnumerable<string> vernacularWss)
		{
			m_cache = cache;
			m_uowService = uowService;
			WritingSystems = new WritingSystemManager(analysisWss, vernacularWss);
		}

		public WritingSystemManager WritingSystems { get; }

		IUnitOfWorkService IServiceLocatorInternal.UnitOfWorkService => m_uowService;

		/// <summary>
		/// The one instance of a factory (I&lt;Class&gt;Factory) or repository of this cache.
		/// </summary>
		public T GetInstance<T>() where T : class
		{
			lock (m_instances)
			{
				object instance;
				if (m_instances.TryGetValue(typeof(T), out instance))
					return (T)instance;
				var type = typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IRepository<>)
					? typeof(Repository<>).MakeGenericType(typeof(T).GetGenericArguments())
					: typeof(LcmCache).Assembly.GetTypes().First(t => !t.IsAbstract && !t.IsInterface && typeof(T).IsAssignableFrom(t));
				instance = Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null,
					type.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(LcmCache) }, null) != null ? new object[] { m_cache } : new object[0], null);
				m_instances[typeof(T)] = instance;
				return (T)instance;
			}
		}
	}

	/// <summary>
	/// A writing system: its handle in strings and its id in files.
	/// </summary>
	public sealed class CoreWritingSystemDefinition
	{
		internal CoreWritingSystemDefinition(int handle, string id)
		{
			Handle = handle;
			Id = id;
		}

		public int Handle { get; }
		public string Id { get; }
	}

	/// <summary>
	/// The writing systems of a project. The first of each list is its default.
	/// </summary>
	public sealed class WritingSystemManager : ILgWritingSystemFactory
	{
		private readonly List<CoreWritingSystemDefinition> m_all = new List<CoreWritingSystemDefinition>();

		internal WritingSystemManager(IEnumerable<string> analysisWss, IEnumerable<string> vernacularWss)
		{
			AnalysisWritingSystems = analysisWss.Select(Get).ToList();
			VernacularWritingSystems = vernacularWss.Select(Get).ToList();
		}

		public IList<CoreWritingSystemDefinition> AnalysisWritingSystems { get; }

		public IList<CoreWritingSystemDefinition> VernacularWritingSystems { get; }

		public CoreWritingSystemDefinition DefaultAnalysisWritingSystem => AnalysisWritingSystems[0];

		public CoreWritingSystemDefinition DefaultVernacularWritingSystem => VernacularWritingSystems[0];

		/// <summary>
		/// The writing system with this id, made on first use.
		/// </summary>
		public CoreWritingSystemDefinition Get(string id)
		{
			var ws = m_all.FirstOrDefault(w => w.Id == id);
			if (ws == null)
				m_all.Add(ws = new CoreWritingSystemDefinition(m_all.Count + 1, id));
			return ws;
		}

		public int UserWs => DefaultAnalysisWritingSystem.Handle;

		public int GetWsFromStr(string id) => Get(id).Handle;

		public string GetStrFromWs(int ws) => m_all.First(w => w.Handle == ws).Id;
	}
}
