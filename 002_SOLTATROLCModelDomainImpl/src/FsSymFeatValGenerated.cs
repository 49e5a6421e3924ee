/*
 * Stores and persists the fields of a feature-value object: five multilingual string accessors
 * (four Unicode, one formatted), a boolean and a Unicode string, each keyed by a field id from
 * 65001 to 65007. The public setters skip unchanged values and report old and new values to the
 * unit-of-work service, which is how edits become tracked changes. XML writing and loading use the
 * same element names; loading removes each element it consumes before handing the rest of the root
 * to the base class. The flid-keyed get and set overrides let generic code reach these fields by
 * id, deferring any other id to the base class.
 */
using System.Text;
using System.Xml.Linq;
using System.Xml;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Infrastructure;

// Disable various obsolete warnings
#pragma warning disable 618
namespace SOLTATRO.LCModel.DomainImpl
{
	#region FsSymFeatVal
	internal partial class FsSymFeatVal : CmObject, IFsSymFeatVal
	{
		#region Data members
		/// <summary>
		/// The accessor fields stay null until their property is first read or the field is loaded
		/// from XML, so serialization can see null here.
		/// </summary>
		private IMultiUnicode m_Name;
		private IMultiUnicode m_Abbreviation;
		private IMultiString m_Description;
		private IMultiUnicode m_GlossAbbreviation;
		private IMultiUnicode m_RightGlossSep;
		private bool m_ShowInGloss;
		private string m_CatalogSourceId;
		#endregion // Data members

		#region Construction, initialization, and disposal
		internal FsSymFeatVal()
		{
		}

		internal FsSymFeatVal(LcmCache cache, int hvo, System.Guid guid) : base(cache, hvo, guid)
		{
		}
		#endregion // Construction, initialization, and disposal

		#region Public properties
		/// <summary>
		/// Objects of this class must have an owner.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus => ClassOwnershipStatus.kOwnerRequired;

		public override string ClassName => "FsSymFeatVal";

		public override int ClassID => 65;

		[ModelProperty(CellarPropertyType.MultiUnicode, 65001, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				// Checking and creating under SyncRoot keeps two concurrent readers from each
				// building a separate accessor for the same field.
				lock (SyncRoot)
				{
					if (m_Name == null)
						m_Name = new MultiUnicodeAccessor(this, 65001);
				}
				return m_Name;
			}
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 65002, "MultiUnicodeAccessor")]
		public IMultiUnicode Abbreviation
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Abbreviation == null)
						m_Abbreviation = new MultiUnicodeAccessor(this, 65002);
				}
				return m_Abbreviation;
			}
		}

		[ModelProperty(CellarPropertyType.MultiString, 65003, "MultiStringAccessor")]
		public IMultiString Description
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Description == null)
						m_Description = new MultiStringAccessor(this, 65003);
				}
				return m_Description;
			}
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 65004, "MultiUnicodeAccessor")]
		public IMultiUnicode GlossAbbreviation
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_GlossAbbreviation == null)
						m_GlossAbbreviation = new MultiUnicodeAccessor(this, 65004);
				}
				return m_GlossAbbreviation;
			}
		}

		[ModelProperty(CellarPropertyType.MultiUnicode, 65005, "MultiUnicodeAccessor")]
		public IMultiUnicode RightGlossSep
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_RightGlossSep == null)
						m_RightGlossSep = new MultiUnicodeAccessor(this, 65005);
				}
				return m_RightGlossSep;
			}
		}

		[ModelProperty(CellarPropertyType.Boolean, 65006, "bool")]
		public bool ShowInGloss
		{
			get
			{
				return m_ShowInGloss;
			}
			set
			{
				bool valNew = value;
				bool valOld = m_ShowInGloss;
				// Returning early on an equal value means a no-op assignment registers no
				// modification.
				if (valNew == valOld)
					return;
				m_ShowInGloss = valNew;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 65006, valOld, valNew);
			}
		}

		[ModelProperty(CellarPropertyType.Unicode, 65007, "string")]
		public string CatalogSourceId
		{
			get
			{
				return m_CatalogSourceId;
			}
			set
			{
				string valNew = value;
				// Normalizing to NFD before the comparison makes a precomposed "é" and "e" plus a
				// combining acute accent compare equal, so reassigning the other form records
				// nothing; null and empty values are stored unchanged.
				if (!string.IsNullOrEmpty(valNew))
					valNew = valNew.Normalize(NormalizationForm.FormD);
				string valOld = m_CatalogSourceId;
				if (valNew == valOld)
					return;
				m_CatalogSourceId = valNew;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, 65007, valOld, valNew);
			}
		}
		#endregion // Public properties

		#region DataStore methods
		/// <summary>
		/// Serialize IFsSymFeatVal to an XmlWriter.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// The base class writes its own data before the fields of this class.
			base.ToXMLStringInternal(writer);

			// The raw fields are passed rather than the properties, so no accessor is created just
			// to be written.
			ReadWriteServices.WriteMultiFoo(writer, "Name", (MultiAccessor)m_Name);
			ReadWriteServices.WriteMultiFoo(writer, "Abbreviation", (MultiAccessor)m_Abbreviation);
			ReadWriteServices.WriteMultiFoo(writer, "Description", (MultiAccessor)m_Description);
			ReadWriteServices.WriteMultiFoo(writer, "GlossAbbreviation", (MultiAccessor)m_GlossAbbreviation);
			ReadWriteServices.WriteMultiFoo(writer, "RightGlossSep", (MultiAccessor)m_RightGlossSep);
			// The boolean is written through ToString, giving "True" or "False".
			ReadWriteServices.WriteOtherValueTypeData(writer,"ShowInGloss", this.m_ShowInGloss.ToString());
			ReadWriteServices.WriteUnicodeString(writer, "CatalogSourceId", m_CatalogSourceId);
		}

		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// The writing-system factory is handed to each multi-string loader.
			ILgWritingSystemFactory wsf = loadingServices.m_wsf;

			XElement xnChild;
			xnChild = root.Element("Name");
			if (xnChild != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 65001, xnChild, ref m_Name, wsf);
				// Removing each consumed element leaves only unrecognized elements for the base
				// loader called at the end.
				xnChild.Remove();
			}

			xnChild = root.Element("Abbreviation");
			if (xnChild != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 65002, xnChild, ref m_Abbreviation, wsf);
				xnChild.Remove();
			}

			xnChild = root.Element("Description");
			if (xnChild != null)
			{
				ReadWriteServices.LoadMultiStringAccessor(this, 65003, xnChild, ref m_Description, wsf);
				xnChild.Remove();
			}

			xnChild = root.Element("GlossAbbreviation");
			if (xnChild != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 65004, xnChild, ref m_GlossAbbreviation, wsf);
				xnChild.Remove();
			}

			xnChild = root.Element("RightGlossSep");
			if (xnChild != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, 65005, xnChild, ref m_RightGlossSep, wsf);
				xnChild.Remove();
			}

			xnChild = root.Element("ShowInGloss");	// bool
			if (xnChild != null)
			{
				// Loading assigns fields directly, so nothing is registered as modified.
				m_ShowInGloss = ReadWriteServices.LoadBoolean(xnChild);
				xnChild.Remove();
			}

			xnChild = root.Element("CatalogSourceId");
			if (xnChild != null)
			{
				// The loaded text is stored as read, without the NFD normalization that the setter
				// applies.
				m_CatalogSourceId = ReadWriteServices.LoadUnicodeString(xnChild);
				xnChild.Remove();
			}

			// The base class loads only after this class has removed its own elements.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		#endregion // DataStore methods

		#region Other methods
		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 65006: // ShowInGloss
					return m_ShowInGloss;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch(flid)
			{
				case 65006: // ShowInGloss
					// With useAccessor the setter runs and records the change; otherwise the field
					// is written directly with no change tracking.
					if (useAccessor)
						ShowInGloss = newValue;
					else
						m_ShowInGloss = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				// Going through the properties means asking for a field by id creates its accessor
				// if it has not been created yet.
				case 65001:
					return Name;
				case 65002:
					return Abbreviation;
				case 65003:
					return Description;
				case 65004:
					return GlossAbbreviation;
				case 65005:
					return RightGlossSep;
				default:
					return base.GetITsMultiStringPropertyInternal(flid);
			}
		}

		protected override string GetStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 65007: // CatalogSourceId
					return m_CatalogSourceId;
				default:
					return base.GetStringPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			switch(flid)
			{
				// A direct write here also skips the NFD normalization done by the CatalogSourceId
				// setter.
				case 65007: // CatalogSourceId
					if (useAccessor)
						CatalogSourceId = newValue;
					else
						m_CatalogSourceId = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		#endregion // Other methods
	}
	#endregion // FsSymFeatVal
}
#pragma warning restore 618
