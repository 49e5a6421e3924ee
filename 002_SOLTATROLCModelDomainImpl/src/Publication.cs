/*
 * Publication is a model object with class id 42 that stores a name, a description, page and paper
 * sizes, margins, binding and sheet layout settings, font metrics, and an owned sequence of
 * divisions. Every typed setter skips values equal to the stored one and otherwise reports the old
 * and new values to the unit-of-work service under the property's field id. A parallel set of
 * flid-keyed overrides reads and writes the same fields by field id, and passes any id it does not
 * own to CmObject. ToXMLStringInternal writes each field as a named element, and
 * LoadFromDataStoreInternal reads the same names back, removing each element it consumes before
 * the base class sees the root. The divisions sequence is created lazily, either on first access
 * or when a Divisions element is loaded, and the vector helpers treat a missing sequence as empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using SOLTATRO.LCModel.Infrastructure;
using SOLTATRO.WritingSystems;
using SOLTATRO.LCModel;
using SOLTATRO.LCModel.DomainServices;
using SOLTATRO.LCModel.Core.WritingSystems;

namespace SOLTATRO.LCModel.DomainImpl
{
	#region Publication
	/// <summary>
	/// The 42 in the attribute matches ClassID, and every field id below is 42000 plus a property
	/// number, from 42001 for Name to 42016 for BaseLineSpacing.
	/// </summary>
	[ModelClass(42, "IPublication")]
	internal class Publication : CmObject, IPublication
	{
		private string m_Name;
		/// <summary>
		/// May stay null. The Description getter substitutes an empty string in the user writing
		/// system, while GetITsStringPropertyInternal and the XML writer see the null itself.
		/// </summary>
		private ITsString m_Description;
		private int m_PageHeight;
		private int m_PageWidth;
		private bool m_IsLandscape;
		private int m_GutterMargin;
		private int m_GutterLoc;
		/// <summary>
		/// Stays null until DivisionsOS is first read or a Divisions element is loaded, so every
		/// internal helper below checks for null before using it.
		/// </summary>
		private ILcmOwningSequence<IPubDivision> m_DivisionsOS;
		private int m_FootnoteSepWidth;
		private int m_PaperHeight;
		private int m_PaperWidth;
		/// <summary>
		/// The enum-typed properties BindingEdge and SheetLayout are stored as plain ints. Loading
		/// and SetPropertyInternal with useAccessor false can store any integer, and no check
		/// limits it to a defined enum member.
		/// </summary>
		private int m_BindingEdge;
		private int m_SheetLayout;
		private int m_SheetsPerSig;
		private int m_BaseFontSize;
		private int m_BaseLineSpacing;

		/// <summary />
		public bool IsLeftBound
		{
			// Any stored edge other than Left reads as false. Setting false always writes Right,
			// so a different stored value is replaced by Right.
			get { return BindingEdge == BindingSide.Left; }
			set
			{
				BindingEdge = value ? BindingSide.Left : BindingSide.Right;
			}
		}

		internal Publication()
		{
		}

		/// <summary>
		/// Passes the cache, handle and guid to CmObject. The setters rely on m_cache being set to
		/// reach the unit-of-work service.
		/// </summary>
		internal Publication(LcmCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus
		{
			// kOwnerRequired marks this class as one that must have an owning object.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "Publication"; }
		}

		public override int ClassID
		{
			get { return 42; }
		}

		[ModelProperty(CellarPropertyType.Unicode, 42001, "string")]
		public string Name
		{
			get { return m_Name; }
			// Null and empty names are stored as given. Other names are decomposed to NFD before
			// the comparison, so assigning the composed "é" when the decomposed e plus combining
			// acute is already stored counts as no change and registers nothing.
			set
			{
				string newValue = value;
				if (!string.IsNullOrEmpty(newValue))
					newValue = newValue.Normalize(NormalizationForm.FormD);
				string oldValue = m_Name;
				if (newValue == oldValue)
					return;
				m_Name = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42001, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.String, 42002, "TsStringAccessor")]
		public ITsString Description
		{
			get
			{
				// Only the null test runs under SyncRoot. The non-null value is returned after the
				// lock is released.
				lock (SyncRoot)
				{
					if (m_Description == null)
						return TsStringUtils.EmptyString(Cache.WritingSystemFactory.UserWs);
				}
				return m_Description;
			}
			set
			{
				ITsString newValue = value;
				ITsString oldValue = m_Description;
				// Normalization happens before both equality tests, so a value that differs only
				// in composition form is treated as unchanged. Null replacing a non-null value, or
				// the reverse, always registers a change.
				newValue = TsStringUtils.NormalizeNfd(newValue);
				if (ReferenceEquals(newValue, oldValue))
					return;
				if (newValue != null && oldValue != null && newValue.Equals(oldValue))
					return;
				m_Description = newValue;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42002, oldValue, newValue);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42003, "int")]
		public int PageHeight
		{
			get { return m_PageHeight; }
			// The same setter pattern applies to every integer and boolean property below. An
			// equal value returns early, so nothing is marked modified. Otherwise the field is
			// updated first and then the old and new values are reported under this property's
			// field id.
			set
			{
				int oldValue = m_PageHeight;
				if (value == oldValue)
					return;
				m_PageHeight = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42003, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42004, "int")]
		public int PageWidth
		{
			get { return m_PageWidth; }
			set
			{
				int oldValue = m_PageWidth;
				if (value == oldValue)
					return;
				m_PageWidth = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42004, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Boolean, 42005, "bool")]
		public bool IsLandscape
		{
			get { return m_IsLandscape; }
			set
			{
				bool oldValue = m_IsLandscape;
				if (value == oldValue)
					return;
				m_IsLandscape = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42005, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42006, "int")]
		public int GutterMargin
		{
			get { return m_GutterMargin; }
			set
			{
				int oldValue = m_GutterMargin;
				if (value == oldValue)
					return;
				m_GutterMargin = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42006, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42007, "int")]
		public int GutterLoc
		{
			get { return m_GutterLoc; }
			set
			{
				int oldValue = m_GutterLoc;
				if (value == oldValue)
					return;
				m_GutterLoc = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42007, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 42008, "PubDivision")]
		public ILcmOwningSequence<IPubDivision> DivisionsOS
		{
			get
			{
				// Creating the sequence under SyncRoot means concurrent first reads share one
				// instance. The sequence is built with this object as owner and 42008 as its field
				// id, which the vector overrides below match on.
				lock (SyncRoot)
				{
					if (m_DivisionsOS == null)
					{
						m_DivisionsOS = new LcmOwningSequence<IPubDivision>(
							((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService,
							Cache.ServiceLocator.GetInstance<IPubDivisionRepository>(), this, 42008);
					}
				}
				return m_DivisionsOS;
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42009, "int")]
		public int FootnoteSepWidth
		{
			get { return m_FootnoteSepWidth; }
			set
			{
				int oldValue = m_FootnoteSepWidth;
				if (value == oldValue)
					return;
				m_FootnoteSepWidth = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42009, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42010, "int")]
		public int PaperHeight
		{
			get { return m_PaperHeight; }
			set
			{
				int oldValue = m_PaperHeight;
				if (value == oldValue)
					return;
				m_PaperHeight = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42010, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42011, "int")]
		public int PaperWidth
		{
			get { return m_PaperWidth; }
			set
			{
				int oldValue = m_PaperWidth;
				if (value == oldValue)
					return;
				m_PaperWidth = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42011, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42012, "BindingSide")]
		public BindingSide BindingEdge
		{
			get { return (BindingSide)m_BindingEdge; }
			set
			{
				BindingSide oldValue = (BindingSide)m_BindingEdge;
				if (value == oldValue)
					return;
				m_BindingEdge = (int)value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42012, (int)oldValue, (int)value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42013, "MultiPageLayout")]
		public MultiPageLayout SheetLayout
		{
			get { return (MultiPageLayout)m_SheetLayout; }
			set
			{
				MultiPageLayout oldValue = (MultiPageLayout)m_SheetLayout;
				if (value == oldValue)
					return;
				m_SheetLayout = (int)value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42013, (int)oldValue, (int)value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42014, "int")]
		public int SheetsPerSig
		{
			get { return m_SheetsPerSig; }
			set
			{
				int oldValue = m_SheetsPerSig;
				if (value == oldValue)
					return;
				m_SheetsPerSig = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42014, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42015, "int")]
		public int BaseFontSize
		{
			get { return m_BaseFontSize; }
			set
			{
				int oldValue = m_BaseFontSize;
				if (value == oldValue)
					return;
				m_BaseFontSize = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42015, oldValue, value);
			}
		}

		[ModelProperty(CellarPropertyType.Integer, 42016, "int")]
		public int BaseLineSpacing
		{
			get { return m_BaseLineSpacing; }
			set
			{
				int oldValue = m_BaseLineSpacing;
				if (value == oldValue)
					return;
				m_BaseLineSpacing = value;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42016, oldValue, value);
			}
		}

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// The base data is written first and Divisions last. The element names here must match
			// the names LoadFromDataStoreInternal looks up, or the value is lost on reload.
			// Booleans are written with bool.ToString, giving "True" or "False".
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteUnicodeString(writer, "Name", m_Name);
			// m_Description is passed raw, so a description that was never set goes to the writer
			// as null rather than as the empty string the getter would return.
			ReadWriteServices.WriteITsString(writer, Cache, "Description", m_Description);
			ReadWriteServices.WriteOtherValueTypeData(writer, "PageHeight", m_PageHeight.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PageWidth", m_PageWidth.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "IsLandscape", m_IsLandscape.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "GutterMargin", m_GutterMargin.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "GutterLoc", m_GutterLoc.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "FootnoteSepWidth", m_FootnoteSepWidth.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PaperHeight", m_PaperHeight.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PaperWidth", m_PaperWidth.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "BindingEdge", m_BindingEdge.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "SheetLayout", m_SheetLayout.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "SheetsPerSig", m_SheetsPerSig.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "BaseFontSize", m_BaseFontSize.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "BaseLineSpacing", m_BaseLineSpacing.ToString());
			// m_DivisionsOS is passed directly, so a sequence never created reaches the writer as
			// null.
			ReadWriteServices.WriteVectorProperty<IPubDivision>(writer, "Divisions", m_DivisionsOS);
		}

		/// <summary>
		/// Fields are assigned directly and nothing is registered with the unit of work. An element
		/// that is absent leaves its field at the default: 0, false or null.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objIdFactory = loadingServices.m_objIdFactory;
			ILgWritingSystemFactory wsf = loadingServices.m_wsf;
			IUnitOfWorkService uowService = loadingServices.m_uowService;

			XElement element = root.Element("Name");
			if (element != null)
			{
				m_Name = ReadWriteServices.LoadUnicodeString(element);
				// Each consumed element is removed so that root no longer contains it when
				// base.LoadFromDataStoreInternal receives it at the end.
				element.Remove();
			}
			element = root.Element("Description");
			if (element != null)
			{
				// The Description element's first child node is cast to an element and
				// deserialized with the loading writing-system factory.
				m_Description = TsStringSerializer.DeserializeTsStringFromXml((XElement)element.FirstNode, wsf);
				element.Remove();
			}
			element = root.Element("PageHeight");
			if (element != null)
			{
				m_PageHeight = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("PageWidth");
			if (element != null)
			{
				m_PageWidth = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("IsLandscape");
			if (element != null)
			{
				m_IsLandscape = ReadWriteServices.LoadBoolean(element);
				element.Remove();
			}
			element = root.Element("GutterMargin");
			if (element != null)
			{
				m_GutterMargin = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("GutterLoc");
			if (element != null)
			{
				m_GutterLoc = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("FootnoteSepWidth");
			if (element != null)
			{
				m_FootnoteSepWidth = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("PaperHeight");
			if (element != null)
			{
				m_PaperHeight = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("PaperWidth");
			if (element != null)
			{
				m_PaperWidth = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("BindingEdge");
			if (element != null)
			{
				m_BindingEdge = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("SheetLayout");
			if (element != null)
			{
				m_SheetLayout = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("SheetsPerSig");
			if (element != null)
			{
				m_SheetsPerSig = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("BaseFontSize");
			if (element != null)
			{
				m_BaseFontSize = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("BaseLineSpacing");
			if (element != null)
			{
				m_BaseLineSpacing = ReadWriteServices.LoadInteger(element);
				element.Remove();
			}
			element = root.Element("Divisions");
			if (element != null)
			{
				// The sequence is built with the unit-of-work service from loadingServices, then
				// filled from the element's contents through the object-id factory. Without a
				// Divisions element the field stays null until the DivisionsOS getter creates it.
				m_DivisionsOS = new LcmOwningSequence<IPubDivision>(uowService,
					Cache.ServiceLocator.GetInstance<IPubDivisionRepository>(), this, 42008);
				((ILcmVectorInternal)m_DivisionsOS).LoadFromDataStoreInternal(element, objIdFactory);
				element.Remove();
			}
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		protected override int GetVectorSizeInternal(int flid)
		{
			if (flid != 42008)
				return base.GetVectorSizeInternal(flid);
			lock (SyncRoot)
			{
				// A sequence that was never created reports 0, so this count query does not force
				// it into existence.
				return m_DivisionsOS == null ? 0 : m_DivisionsOS.Count;
			}
		}

		protected override int GetVectorItemInternal(int flid, int index)
		{
			if (flid != 42008)
				return base.GetVectorItemInternal(flid, index);
			lock (SyncRoot)
			{
				// With no sequence, the null handle is returned for any index. Otherwise the index
				// goes straight to the sequence indexer.
				return m_DivisionsOS == null ? LcmCache.kNullHvo : m_DivisionsOS[index].Hvo;
			}
		}

		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			if (flid != 42008)
				return base.GetObjIndexInternal(flid, hvo);
			lock (SyncRoot)
			{
				// -1 means not found. It is returned when no sequence exists, and otherwise comes
				// from IndexOf on the object resolved from the handle.
				return m_DivisionsOS == null ? -1 : m_DivisionsOS.IndexOf((IPubDivision)GetObjectFromHvo(hvo));
			}
		}

		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			if (flid != 42008)
				return base.GetVectorPropertyInternal(flid);
			lock (SyncRoot)
			{
				// A fresh empty array stands in for a sequence that was never created.
				return m_DivisionsOS != null ? m_DivisionsOS.Objects : new ICmObject[0];
			}
		}

		protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			// This goes through the DivisionsOS property, not the field, so the sequence is
			// created if needed before ReplaceAll replaces its contents with the objects for the
			// given guids.
			if (flid != 42008)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			((ILcmVectorInternal)DivisionsOS).ReplaceAll(newValue, useAccessor);
		}

		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			// Like the guid overload, this creates the sequence on demand. It deletes
			// numberToDelete items starting at start and inserts thingsToAdd there.
			if (flid != 42008)
			{
				base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
				return;
			}
			DivisionsOS.Replace(start, numberToDelete, thingsToAdd);
		}

		/// <summary>
		/// Every Integer field id except 42005 is served here. IsLandscape is a Boolean and is read
		/// through GetBoolPropertyInternal. BindingEdge and SheetLayout come back as their stored
		/// ints, not as enums.
		/// </summary>
		protected override int GetIntegerValueInternal(int flid)
		{
			switch (flid)
			{
				case 42003:
					return m_PageHeight;
				case 42004:
					return m_PageWidth;
				case 42006:
					return m_GutterMargin;
				case 42007:
					return m_GutterLoc;
				case 42009:
					return m_FootnoteSepWidth;
				case 42010:
					return m_PaperHeight;
				case 42011:
					return m_PaperWidth;
				case 42012:
					return m_BindingEdge;
				case 42013:
					return m_SheetLayout;
				case 42014:
					return m_SheetsPerSig;
				case 42015:
					return m_BaseFontSize;
				case 42016:
					return m_BaseLineSpacing;
				default:
					return base.GetIntegerValueInternal(flid);
			}
		}

		/// <summary>
		/// When useAccessor is true, the typed setter runs, so equal values are skipped and changes
		/// are registered. When it is false, the field is overwritten with no check and no
		/// registration. For 42012 and 42013 the int is cast to the enum only on the accessor path.
		/// </summary>
		protected override void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 42003:
					if (useAccessor)
						PageHeight = newValue;
					else
						m_PageHeight = newValue;
					break;
				case 42004:
					if (useAccessor)
						PageWidth = newValue;
					else
						m_PageWidth = newValue;
					break;
				case 42006:
					if (useAccessor)
						GutterMargin = newValue;
					else
						m_GutterMargin = newValue;
					break;
				case 42007:
					if (useAccessor)
						GutterLoc = newValue;
					else
						m_GutterLoc = newValue;
					break;
				case 42009:
					if (useAccessor)
						FootnoteSepWidth = newValue;
					else
						m_FootnoteSepWidth = newValue;
					break;
				case 42010:
					if (useAccessor)
						PaperHeight = newValue;
					else
						m_PaperHeight = newValue;
					break;
				case 42011:
					if (useAccessor)
						PaperWidth = newValue;
					else
						m_PaperWidth = newValue;
					break;
				case 42012:
					if (useAccessor)
						BindingEdge = (BindingSide)newValue;
					else
						m_BindingEdge = newValue;
					break;
				case 42013:
					if (useAccessor)
						SheetLayout = (MultiPageLayout)newValue;
					else
						m_SheetLayout = newValue;
					break;
				case 42014:
					if (useAccessor)
						SheetsPerSig = newValue;
					else
						m_SheetsPerSig = newValue;
					break;
				case 42015:
					if (useAccessor)
						BaseFontSize = newValue;
					else
						m_BaseFontSize = newValue;
					break;
				case 42016:
					if (useAccessor)
						BaseLineSpacing = newValue;
					else
						m_BaseLineSpacing = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		protected override bool GetBoolPropertyInternal(int flid)
		{
			// Only field 42005 is handled here. Any other id goes to CmObject.
			if (flid != 42005)
				return base.GetBoolPropertyInternal(flid);
			return m_IsLandscape;
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			if (flid != 42005)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			if (useAccessor)
				IsLandscape = newValue;
			else
				m_IsLandscape = newValue;
		}

		/// <summary>
		/// Returns the raw field, which can be null, unlike the Description getter.
		/// </summary>
		protected override ITsString GetITsStringPropertyInternal(int flid)
		{
			if (flid != 42002)
				return base.GetITsStringPropertyInternal(flid);
			return m_Description;
		}

		protected override void SetPropertyInternal(int flid, ITsString newValue, bool useAccessor)
		{
			if (flid != 42002)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			// When useAccessor is false, the value is stored without NFD normalization and without
			// a change record.
			if (useAccessor)
				Description = newValue;
			else
				m_Description = newValue;
		}

		protected override string GetStringPropertyInternal(int flid)
		{
			if (flid != 42001)
				return base.GetStringPropertyInternal(flid);
			return m_Name;
		}

		/// <summary>
		/// As with Description, the direct path skips the normalization the Name setter applies.
		/// </summary>
		protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			if (flid != 42001)
			{
				base.SetPropertyInternal(flid, newValue, useAccessor);
				return;
			}
			if (useAccessor)
				Name = newValue;
			else
				m_Name = newValue;
		}

		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			if (owningFlid != 42008)
			{
				base.RemoveOwnee(owningFlid, removee);
				return;
			}
			// The guid array is taken before removal because the same call that drops the ownee
			// changes the sequence. The before and after arrays are then reported together as one
			// modification of field 42008.
			Guid[] oldGuids = m_DivisionsOS.ToGuidArray();
			((ILcmOwningSequenceInternal<IPubDivision>)m_DivisionsOS).RemoveOwnee((IPubDivision)removee);
			((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 42008, oldGuids, m_DivisionsOS.ToGuidArray());
		}

		protected override void DeleteObjectBasics()
		{
			// The owned divisions are cleared before the base deletion runs. The field is then set
			// to null, so the vector helpers treat the deleted object as having no divisions.
			if (m_DivisionsOS != null)
			{
				((ILcmClearForDelete)m_DivisionsOS).Clear(true);
				m_DivisionsOS = null;
			}
			base.DeleteObjectBasics();
		}

		/// <summary>
		/// Only forwards to the base. None of this class's fields are reference properties, so
		/// there are no outgoing references of its own to clear.
		/// </summary>
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		/// <summary>
		/// Forwards to the base for the same reason, with no references of its own to restore.
		/// </summary>
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
	}
	#endregion Publication
}
