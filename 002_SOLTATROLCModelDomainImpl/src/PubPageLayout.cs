/*
 * Holds a page layout as a cache object that needs an owner: a name, a formatted description, four
 * margins, header and footer positions, and two flags. Setters skip unchanged values and otherwise
 * store the value and report old and new values to the unit-of-work service; text values are first
 * normalized to NFD so that equivalent spellings compare equal. LoadFromDataStoreInternal fills
 * the fields from XML and removes each element it reads, and ToXMLStringInternal writes them back.
 * The flid-keyed get/set overrides give generic code access to each property by field id, with
 * useAccessor choosing between the checked setters and a plain field write.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

using SOLTATRO.LCModel.Core;
using SOLTATRO.LCModel.Core.Cellar;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using SOLTATRO.LCModel.Infrastructure;
using SOLTATRO.LCModel.Utils;

namespace SOLTATRO.LCModel.DomainImpl
{
	/// <summary />
	[ModelClass(PubPageLayoutTags.kClassId, "IPubPageLayout")]
	internal class PubPageLayout : CmObject, IPubPageLayout
	{
		#region Data members
		/// <summary>
		/// The Name setter stores NFD text; a direct write through SetPropertyInternal with
		/// useAccessor false stores the string without that step.
		/// </summary>
		private string m_Name;
		/// <summary>
		/// May stay null; the Description getter then returns an empty string in the user writing
		/// system, while GetITsStringPropertyInternal and ToXMLStringInternal use the null field as
		/// it is.
		/// </summary>
		private ITsString m_Description;
		/// <summary>
		/// The six int fields accept any value, including zero and negatives; no setter checks
		/// range or sign.
		/// </summary>
		private int m_MarginTop;
		private int m_MarginBottom;
		private int m_MarginInside;
		private int m_MarginOutside;
		private int m_PosHeader;
		private int m_PosFooter;
		/// <summary>
		/// Both flags are plain stored values; nothing in this class sets IsModified when other
		/// properties change.
		/// </summary>
		private bool m_IsBuiltIn;
		private bool m_IsModified;
		#endregion // Data members

		#region Construction, initialization, and disposal

		/// <summary>
		/// Parameter-less constructor for Mock subclass.
		/// </summary>
		internal PubPageLayout()
			: base()
		{
		}

		/// <summary>
		/// Passes cache, hvo and guid to CmObject; every field keeps its default (null, 0, false)
		/// until loading or a setter fills it.
		/// </summary>
		internal PubPageLayout(LcmCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}
		#endregion // Construction, initialization, and disposal

		#region Other methods

		/// <summary>
		/// This one is not in ICmObject to keep that interface nice and simple.
		/// It indicates whether the object ever requires ownership.
		/// </summary>
		public override ClassOwnershipStatus OwnershipStatus
		{
			// Reports kOwnerRequired, so this class is one whose objects need an owner.
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		#endregion // Other methods

		#region Generated Class Members
		#region Other methods

		public override string ClassName
		{
			get { return "PubPageLayout"; }
		}

		public override int ClassID
		{
			get { return PubPageLayoutTags.kClassId; }
		}

		#endregion // Other methods
		#region Properties

		/// <summary>
		/// The name that this entity is known by. Useful for choices of from several pages.
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Unicode, PubPageLayoutTags.kflidName, "string")]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				string newVal = value;
				// Normalizing before the comparison means a precomposed é and an e followed by a
				// combining acute accent both end up stored in decomposed form, so setting one
				// while the other is stored records no change; null and empty input skip
				// normalization.
				if (!string.IsNullOrEmpty(newVal)) newVal = newVal.Normalize(NormalizationForm.FormD);
				string oldVal = m_Name;
				// Uses string equality, so a value equal to the stored one returns early without a
				// change record.
				if (newVal == oldVal)
					return;
				m_Name = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidName, oldVal, newVal);
			}
		}

		/// <summary>
		/// Description of this entity.
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.String, PubPageLayoutTags.kflidDescription, "TsStringAccessor")]
		public ITsString Description
		{
			get
			{
				lock (SyncRoot)
				{
					// The empty string is built on each call and never stored, so m_Description
					// stays null until a setter or the loader fills it.
					if (m_Description == null)
						return TsStringUtils.EmptyString(Cache.WritingSystemFactory.UserWs);
				}
				return m_Description;
			}
			set
			{
				ITsString oldVal = m_Description;
				ITsString newVal = value;
				// Normalization comes before both comparisons, so a value that differs only in
				// composed versus decomposed form counts as unchanged.
				newVal = TsStringUtils.NormalizeNfd(newVal);
				if (newVal == oldVal)
					return;
				// Reference equality is checked first, then value equality when both are non-null;
				// a change from null to a value or back passes both checks and is recorded.
				if (newVal != null && oldVal != null && newVal.Equals(oldVal))
					return;
				m_Description = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidDescription, oldVal, newVal);
			}
		}

		/// <summary>
		/// top margin in millipoints
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubPageLayoutTags.kflidMarginTop, "int")]
		public int MarginTop
		{
			get
			{
				return m_MarginTop;
			}
			set
			{
				int oldVal = m_MarginTop;
				int newVal = value;
				// Each int setter follows this pattern: an equal value returns early, any other
				// value is stored and recorded with its old value.
				if (oldVal == newVal)
					return;
				m_MarginTop = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidMarginTop, oldVal, newVal);
			}
		}

		/// <summary>
		/// bottom margin in millipoints
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubPageLayoutTags.kflidMarginBottom, "int")]
		public int MarginBottom
		{
			get
			{
				return m_MarginBottom;
			}
			set
			{
				int oldVal = m_MarginBottom;
				int newVal = value;
				if (oldVal == newVal)
					return;
				m_MarginBottom = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidMarginBottom, oldVal, newVal);
			}
		}

		/// <summary>
		/// inside margin in millipoints
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubPageLayoutTags.kflidMarginInside, "int")]
		public int MarginInside
		{
			get
			{
				return m_MarginInside;
			}
			set
			{
				int oldVal = m_MarginInside;
				int newVal = value;
				if (oldVal == newVal)
					return;
				m_MarginInside = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidMarginInside, oldVal, newVal);
			}
		}

		/// <summary>
		/// outside margin in millipoints
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubPageLayoutTags.kflidMarginOutside, "int")]
		public int MarginOutside
		{
			get
			{
				return m_MarginOutside;
			}
			set
			{
				int oldVal = m_MarginOutside;
				int newVal = value;
				if (oldVal == newVal)
					return;
				m_MarginOutside = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidMarginOutside, oldVal, newVal);
			}
		}

		/// <summary>
		/// Position of the header below the top of the page in millipoints
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubPageLayoutTags.kflidPosHeader, "int")]
		public int PosHeader
		{
			get
			{
				return m_PosHeader;
			}
			set
			{
				int oldVal = m_PosHeader;
				int newVal = value;
				if (oldVal == newVal)
					return;
				m_PosHeader = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidPosHeader, oldVal, newVal);
			}
		}

		/// <summary>
		/// Position of the footer above the bottom of the page in millipoints
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Integer, PubPageLayoutTags.kflidPosFooter, "int")]
		public int PosFooter
		{
			get
			{
				return m_PosFooter;
			}
			set
			{
				int oldVal = m_PosFooter;
				int newVal = value;
				if (oldVal == newVal)
					return;
				m_PosFooter = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidPosFooter, oldVal, newVal);
			}
		}

		/// <summary>
		/// Whether this PageLayout is built-in (not editable).
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Boolean, PubPageLayoutTags.kflidIsBuiltIn, "bool")]
		public bool IsBuiltIn
		{
			get
			{
				return m_IsBuiltIn;
			}
			set
			{
				bool oldVal = m_IsBuiltIn;
				bool newVal = value;
				if (oldVal == newVal)
					return;
				// Both flag setters record a change only when the flag actually flips.
				m_IsBuiltIn = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidIsBuiltIn, oldVal, newVal);
			}
		}

		/// <summary>
		/// Whether this PageLayout has been modified since it was loaded from a standard file.
		/// </summary>
		/// <remarks>
		/// dflags: public-rw
		/// </remarks>
		[ModelProperty(CellarPropertyType.Boolean, PubPageLayoutTags.kflidIsModified, "bool")]
		public bool IsModified
		{
			get
			{
				return m_IsModified;
			}
			set
			{
				bool oldVal = m_IsModified;
				bool newVal = value;
				if (oldVal == newVal)
					return;
				m_IsModified = newVal;
				((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, PubPageLayoutTags.kflidIsModified, oldVal, newVal);
			}
		}
		#endregion // Properties

		#region Other methods

		/// <summary>
		/// Generate the XML for the specified object.  Call the base class to write the
		/// information for properties defined by the superclass.  Then, write the info for
		/// the properties declared by this class.
		/// </summary>
		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// The base class writes its properties first; this class's elements follow in a fixed
			// order.
			base.ToXMLStringInternal(writer);
			ReadWriteServices.WriteUnicodeString(writer, "Name", m_Name);
			// Passes the raw m_Description, not the empty string the getter would give, to
			// WriteITsString.
			ReadWriteServices.WriteITsString(writer, Cache, "Description", m_Description);
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginTop", m_MarginTop.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginBottom", m_MarginBottom.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginInside", m_MarginInside.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "MarginOutside", m_MarginOutside.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PosHeader", m_PosHeader.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "PosFooter", m_PosFooter.ToString());
			// bool.ToString produces True or False, which LoadBoolean reads back when loading.
			ReadWriteServices.WriteOtherValueTypeData(writer, "IsBuiltIn", m_IsBuiltIn.ToString());
			ReadWriteServices.WriteOtherValueTypeData(writer, "IsModified", m_IsModified.ToString());
		}

		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			// The writing system factory from the loading services is needed to rebuild the
			// Description string.
			ILgWritingSystemFactory wsf = loadingServices.m_wsf;
			XElement xel;
			// read-write properties
			xel = root.Element("Name");
			if (xel != null)
			{
				m_Name = ReadWriteServices.LoadUnicodeString(xel);
				xel.Remove();
			}
			xel = root.Element("Description");
			if (xel != null)
			{
				// The description is taken from the element's first child node, cast to XElement,
				// and deserialized against wsf.
				m_Description = TsStringSerializer.DeserializeTsStringFromXml((XElement)xel.FirstNode, wsf);
				xel.Remove();
			}
			// Each element is removed after it is read, so root holds only what the base class
			// handles by the time the base is called last.
			xel = root.Element("MarginTop");
			if (xel != null)
			{
				m_MarginTop = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("MarginBottom");
			if (xel != null)
			{
				m_MarginBottom = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("MarginInside");
			if (xel != null)
			{
				m_MarginInside = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("MarginOutside");
			if (xel != null)
			{
				m_MarginOutside = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("PosHeader");
			if (xel != null)
			{
				m_PosHeader = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("PosFooter");
			if (xel != null)
			{
				m_PosFooter = ReadWriteServices.LoadInteger(xel);
				xel.Remove();
			}
			xel = root.Element("IsBuiltIn");
			if (xel != null)
			{
				m_IsBuiltIn = ReadWriteServices.LoadBoolean(xel);
				xel.Remove();
			}
			xel = root.Element("IsModified");
			if (xel != null)
			{
				m_IsModified = ReadWriteServices.LoadBoolean(xel);
				xel.Remove();
			}
			// Call the base last since some computed properties will want
			// to compute themselves by inspecting the owned and referenced properties.
			base.LoadFromDataStoreInternal(root, loadingServices);
		}

		protected override int GetIntegerValueInternal(int flid)
		{
			switch (flid)
			{
				// Margin and position reads return the stored ints as they are, in the same units
				// the setters received.
				case PubPageLayoutTags.kflidMarginTop:
					return m_MarginTop;
				case PubPageLayoutTags.kflidMarginBottom:
					return m_MarginBottom;
				case PubPageLayoutTags.kflidMarginInside:
					return m_MarginInside;
				case PubPageLayoutTags.kflidMarginOutside:
					return m_MarginOutside;
				case PubPageLayoutTags.kflidPosHeader:
					return m_PosHeader;
				case PubPageLayoutTags.kflidPosFooter:
					return m_PosFooter;
				default:
					return base.GetIntegerValueInternal(flid);
			}
		}

		/// <summary>
		/// useAccessor true runs the checked setter with its change record; false assigns the field
		/// directly and records nothing.
		/// </summary>
		protected override void SetPropertyInternal(int flid, int newValue, bool useAccessor)
		{
			switch (flid)
			{
				case PubPageLayoutTags.kflidMarginTop:
						if (useAccessor)
							MarginTop = newValue;
						else
							m_MarginTop = newValue;
					break;
				case PubPageLayoutTags.kflidMarginBottom:
						if (useAccessor)
							MarginBottom = newValue;
						else
							m_MarginBottom = newValue;
					break;
				case PubPageLayoutTags.kflidMarginInside:
						if (useAccessor)
							MarginInside = newValue;
						else
							m_MarginInside = newValue;
					break;
				case PubPageLayoutTags.kflidMarginOutside:
						if (useAccessor)
							MarginOutside = newValue;
						else
							m_MarginOutside = newValue;
					break;
				case PubPageLayoutTags.kflidPosHeader:
						if (useAccessor)
							PosHeader = newValue;
						else
							m_PosHeader = newValue;
					break;
				case PubPageLayoutTags.kflidPosFooter:
						if (useAccessor)
							PosFooter = newValue;
						else
							m_PosFooter = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		protected override bool GetBoolPropertyInternal(int flid)
		{
			switch (flid)
			{
				// Returns stored flags only; other bool flids go to the base class.
				case PubPageLayoutTags.kflidIsBuiltIn:
					return m_IsBuiltIn;
				case PubPageLayoutTags.kflidIsModified:
					return m_IsModified;
				default:
					return base.GetBoolPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, bool newValue, bool useAccessor)
		{
			switch (flid)
			{
				case PubPageLayoutTags.kflidIsBuiltIn:
						if (useAccessor)
							IsBuiltIn = newValue;
						else
							m_IsBuiltIn = newValue;
					break;
				case PubPageLayoutTags.kflidIsModified:
						if (useAccessor)
							IsModified = newValue;
						else
							m_IsModified = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		protected override ITsString GetITsStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case PubPageLayoutTags.kflidDescription:
					// Returns the raw field, which can be null, unlike the Description getter's
					// empty-string substitute.
					return m_Description;
				default:
					return base.GetITsStringPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, ITsString newValue, bool useAccessor)
		{
			switch (flid)
			{
				// The useAccessor branch normalizes to NFD and records the change; the direct
				// branch does neither.
				case PubPageLayoutTags.kflidDescription:
						if (useAccessor)
							Description = newValue;
						else
							m_Description = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		protected override string GetStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case PubPageLayoutTags.kflidName:
					// Returns the stored name, which is NFD only if it was set through the Name
					// setter.
					return m_Name;
				default:
					return base.GetStringPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, string newValue, bool useAccessor)
		{
			switch (flid)
			{
				case PubPageLayoutTags.kflidName:
						// With useAccessor false the string is stored without NFD normalization or
						// a change record.
						if (useAccessor)
							Name = newValue;
						else
							m_Name = newValue;
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}
		#endregion // Other methods

		#endregion // Generated Class Members
	}
}
