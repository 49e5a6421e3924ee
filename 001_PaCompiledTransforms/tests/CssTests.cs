/*
 * Runs the CSS export stylesheet over a sample XHTML view and compares the exact text it writes.
 * The expected text is one comment line per non-empty metadata item, then one class rule per
 * formatting row, with font sizes given to two decimals. Each test loads its own copy of the
 * sample, so editing it in one test leaves the other untouched.
 */
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

public class CssTests
{
	static string Transform(XmlDocument input)
	{
		var transform = new XslCompiledTransform();
		transform.Load(typeof(phonology_export_view_to_CSS));
		var text = new StringWriter();
		using (XmlWriter output = XmlWriter.Create(text, transform.OutputSettings))
			transform.Transform(input, new XsltArgumentList(), output);
		return text.ToString();
	}

	static XmlDocument Sample()
	{
		var document = new XmlDocument();
		document.Load("css-sample.xhtml");
		return document;
	}

	[Fact]
	public void SampleGivesHeaderCommentsThenOneRulePerFormattingRow()
	{
		Assert.Equal(
			"/* Project name: Demo */\r\n" +
			"/* Language name: Demo Language */\r\n" +
			"/* ISO 639-3 code: dmo */\r\n" +
			".Phonetic { font-family: \"Gentium\"; font-size: 12.00pt; }\r\n" +
			".Gloss { font-family: \"Andika\"; font-size: 10.50pt; }\r\n",
			Transform(Sample()));
	}

	[Fact]
	public void EmptyMetadataValueLeavesItsCommentOut()
	{
		XmlDocument document = Sample();
		var ns = new XmlNamespaceManager(document.NameTable);
		// The h prefix is needed because the sample's elements are in the XHTML namespace, which
		// an unprefixed XPath name never matches.
		ns.AddNamespace("h", "http://www.w3.org/1999/xhtml");
		document.SelectSingleNode("//h:li[@class='languageName']", ns).InnerText = "";
		Assert.StartsWith(
			"/* Project name: Demo */\r\n" +
			"/* ISO 639-3 code: dmo */\r\n" +
			".Phonetic {",
			Transform(document));
	}
}
