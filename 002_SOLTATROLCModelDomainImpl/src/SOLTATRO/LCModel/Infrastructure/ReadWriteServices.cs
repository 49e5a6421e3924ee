/*
 * Serializes and parses single fields for the XML form of domain objects, with one static helper
 * per field kind. Writers take an XmlWriter positioned inside the object's element and emit one
 * child element per field. Loaders take the matching XElement and turn it back into a value, or
 * into an ICmObjectId for an object reference. Multi-string alternatives round-trip through the
 * writing-system factory: GetStrFromWs maps a handle to an identifier on write, and GetWsFromStr
 * maps it back on read.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using SOLTATRO.LCModel.DomainImpl;

namespace SOLTATRO.LCModel.Infrastructure
{
	/// <summary>
	/// Writes and reads the fields of an object as child elements of its rt element:
	/// multi-strings as &lt;AUni ws="id"&gt; (or AStr) alternatives, unicode strings and values as
	/// text, formatted strings as one &lt;Str&gt;, objects as &lt;objsur guid="…" t="o|r"/&gt;.
	/// A null value or a vector never made writes nothing.
	/// </summary>
	internal static class ReadWriteServices
	{
		internal static void WriteMultiFoo(XmlWriter writer, string name, MultiAccessor accessor)
		{
			// An accessor with no alternatives writes nothing, not an empty element.
			if (accessor == null || !accessor.Alternatives.Any())
				return;
			// The factory is taken from the owner's cache through a cast, so the owner must be a
			// CmObject.
			var wsf = ((CmObject)accessor.Owner).Cache.WritingSystemFactory;
			writer.WriteStartElement(name);
			foreach (var alternative in accessor.Alternatives)
			{
				writer.WriteStartElement(accessor is MultiStringAccessor ? "AStr" : "AUni");
				writer.WriteAttributeString("ws", wsf.GetStrFromWs(alternative.Key));
				writer.WriteString(alternative.Value.Text);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		internal static void WriteUnicodeString(XmlWriter writer, string name, string value)
		{
			if (value != null)
				writer.WriteElementString(name, value);
		}

		/// <summary>
		/// Unlike WriteUnicodeString, this does not skip null. To round-trip, the text must be what
		/// LoadBoolean or LoadInteger can parse, e.g. an int formatted with InvariantCulture so
		/// that -1200 reads back as -1200.
		/// </summary>
		internal static void WriteOtherValueTypeData(XmlWriter writer, string name, string value)
		{
			writer.WriteElementString(name, value);
		}

		internal static void WriteITsString(XmlWriter writer, LcmCache cache, string name, ITsString value)
		{
			if (value == null)
				return;
			writer.WriteStartElement(name);
			TsStringSerializer.SerializeTsStringToXml(writer, value, cache.WritingSystemFactory);
			writer.WriteEndElement();
		}

		internal static void WriteAtomicObjectProperty(XmlWriter writer, string name, ObjectPropertyType kind, ICmObject value)
		{
			if (value == null)
				return;
			writer.WriteStartElement(name);
			WriteObjsur(writer, kind, value);
			writer.WriteEndElement();
		}

		/// <summary>
		/// A non-null vector always writes its element, even when it has no items.
		/// </summary>
		internal static void WriteVectorProperty<T>(XmlWriter writer, string name, ILcmVector<T> vector) where T : class, ICmObject
		{
			if (vector == null)
				return;
			writer.WriteStartElement(name);
			foreach (var item in vector)
				WriteObjsur(writer, ((LcmVector<T>)vector).Kind, item);
			writer.WriteEndElement();
		}

		private static void WriteObjsur(XmlWriter writer, ObjectPropertyType kind, ICmObject value)
		{
			writer.WriteStartElement(SharedConstants.Objsur);
			writer.WriteAttributeString("guid", value.Guid.ToString());
			// Any kind other than Owning is written as a reference, r.
			writer.WriteAttributeString("t", kind == ObjectPropertyType.Owning ? "o" : "r");
			writer.WriteEndElement();
		}

		internal static void LoadMultiUnicodeAccessor(ICmObject owner, int flid, XElement element, ref IMultiUnicode field, ILgWritingSystemFactory wsf)
		{
			// The accessor is created on the first load and stored through ref; later loads reuse
			// it and do not clear it first.
			if (field == null)
				field = new MultiUnicodeAccessor(owner, flid);
			LoadAlternatives((MultiAccessor)field, element, wsf);
		}

		internal static void LoadMultiStringAccessor(ICmObject owner, int flid, XElement element, ref IMultiString field, ILgWritingSystemFactory wsf)
		{
			if (field == null)
				field = new MultiStringAccessor(owner, flid);
			LoadAlternatives((MultiAccessor)field, element, wsf);
		}

		private static void LoadAlternatives(MultiAccessor accessor, XElement element, ILgWritingSystemFactory wsf)
		{
			// Every child element counts, whatever its name (AUni or AStr). Its ws attribute picks
			// the writing system and its text content becomes the value.
			foreach (var alternative in element.Elements())
				accessor.SetAlternative(wsf.GetWsFromStr((string)alternative.Attribute("ws")), alternative.Value);
		}

		internal static string LoadUnicodeString(XElement element)
		{
			return element.Value;
		}

		internal static bool LoadBoolean(XElement element)
		{
			// bool.Parse accepts True or False in any letter case and throws FormatException for
			// anything else.
			return bool.Parse(element.Value);
		}

		internal static int LoadInteger(XElement element)
		{
			// Invariant culture keeps parsing independent of the machine's locale; text outside
			// the Int32 range throws OverflowException.
			return int.Parse(element.Value, CultureInfo.InvariantCulture);
		}

		internal static ICmObjectId LoadAtomicObjectProperty(XElement objsur, ICmObjectIdFactory factory)
		{
			// A missing objsur gives null. The t attribute is not read here, and a missing or
			// malformed guid attribute throws from the Guid constructor.
			return objsur == null ? null : factory.FromGuid(new Guid((string)objsur.Attribute("guid")));
		}
	}
}
