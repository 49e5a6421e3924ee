/*
 * Implements an immutable string in one writing system with value equality, plus helpers that
 * create it, one of them converting the text to Unicode NFD. It also writes and reads an XML Str
 * element whose ws attribute holds the writing system's string identifier. A writing-system
 * factory translates between that identifier and the integer writing system.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.KernelInterfaces;

namespace SOLTATRO.LCModel.Core.Text
{
	/// <summary>
	/// An immutable string in one writing system.
	/// </summary>
	internal sealed class TsString : ITsString
	{
		internal TsString(string text, int ws)
		{
			// Null text becomes the empty string, so Text is never null and Equals, GetHashCode
			// and NormalizeNfd can use it directly.
			Text = text ?? string.Empty;
			WritingSystem = ws;
		}

		public string Text { get; }

		public int WritingSystem { get; }

		public override bool Equals(object obj)
		{
			var other = obj as ITsString;
			// Compares against any ITsString, using ordinal text equality and the writing-system
			// number.
			return other != null && other.Text == Text && other.WritingSystem == WritingSystem;
		}

		public override int GetHashCode()
		{
			// Example: text ab in writing system 2 hashes to the hash of ab XOR 2, so equal
			// strings give equal hashes.
			return Text.GetHashCode() ^ WritingSystem;
		}

		public override string ToString()
		{
			return Text;
		}
	}

	public static class TsStringUtils
	{
		public static ITsString MakeString(string text, int ws)
		{
			return new TsString(text, ws);
		}

		public static ITsString EmptyString(int ws)
		{
			return new TsString(string.Empty, ws);
		}

		/// <summary>
		/// An NFD copy of tss; null for null.
		/// </summary>
		public static ITsString NormalizeNfd(ITsString tss)
		{
			if (tss == null)
				return null;
			return new TsString(tss.Text.Normalize(NormalizationForm.FormD), tss.WritingSystem);
		}
	}

	/// <summary>
	/// Writes a string as &lt;Str ws="id"&gt;text&lt;/Str&gt; and reads it back.
	/// </summary>
	public static class TsStringSerializer
	{
		public static void SerializeTsStringToXml(XmlWriter writer, ITsString tss, ILgWritingSystemFactory wsf)
		{
			writer.WriteStartElement("Str");
			writer.WriteAttributeString("ws", wsf.GetStrFromWs(tss.WritingSystem));
			writer.WriteString(tss.Text);
			writer.WriteEndElement();
		}

		public static ITsString DeserializeTsStringFromXml(XElement xml, ILgWritingSystemFactory wsf)
		{
			// A missing ws attribute reads as null and is passed to GetWsFromStr as is.
			return new TsString(xml.Value, wsf.GetWsFromStr((string)xml.Attribute("ws")));
		}
	}
}
