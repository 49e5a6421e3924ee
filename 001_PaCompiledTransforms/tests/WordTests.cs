using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

public class WordTests
{
	const string W = "http://schemas.microsoft.com/office/word/2003/wordml";

	static XmlDocument Transform(XmlReader input)
	{
		var transform = new XslCompiledTransform();
		transform.Load(typeof(phonology_export_view_to_Word_2003_XML));
		var text = new StringWriter();
		using (XmlWriter output = XmlWriter.Create(text, transform.OutputSettings))
			transform.Transform(input, new XsltArgumentList(), output);
		var document = new XmlDocument();
		document.PreserveWhitespace = true;
		document.LoadXml(text.ToString());
		return document;
	}

	// A small view: the metadata div with the given options, then the given body content.
	static XmlDocument Transform(string orientation, string paperSize, string dateAndTime, string body)
	{
		string xhtml = "<html xmlns='http://www.w3.org/1999/xhtml'><head><title>T</title></head><body>"
			+ "<div id='metadata'><ul class='details'><li class='fileName'>f.xml</li><li class='date'>2010-05-04</li><li class='time'>13:07</li></ul>"
			+ "<ul class='formatting'><li class='orientation'>" + orientation + "</li><li class='paperSize'>" + paperSize + "</li>"
			+ "<li class='dateAndTime'>" + dateAndTime + "</li></ul></div>" + body + "</body></html>";
		return Transform(XmlReader.Create(new StringReader(xhtml)));
	}

	static XmlNamespaceManager Ns(XmlDocument document)
	{
		var ns = new XmlNamespaceManager(document.NameTable);
		ns.AddNamespace("w", W);
		return ns;
	}

	// The values of the nodes xpath selects below context, joined by spaces.
	static string Values(XmlNode context, string xpath)
	{
		var values = new List<string>();
		foreach (XmlNode node in context.SelectNodes(xpath, Ns(context.OwnerDocument ?? (XmlDocument)context)))
			values.Add(node.Value);
		return string.Join(" ", values);
	}

	[Fact]
	public void SampleViewBecomesWordDocument()
	{
		XmlDocument document = Transform(XmlReader.Create("word-sample.xhtml"));
		XmlNamespaceManager ns = Ns(document);
		XmlElement root = document.DocumentElement;
		Assert.Equal("wordDocument", root.LocalName);
		Assert.Equal(W, root.NamespaceURI);
		// The eight WordML prefixes are declared at the root and nowhere else.
		int rootDeclarations = 0, declarations = 0;
		foreach (XmlElement element in document.SelectNodes("//*"))
			foreach (XmlAttribute attribute in element.Attributes)
				if (attribute.Prefix == "xmlns" || attribute.Name == "xmlns")
				{
					declarations++;
					rootDeclarations += element == root ? 1 : 0;
				}
		Assert.Equal(8, rootDeclarations);
		Assert.Equal(8, declarations);
		// Every style the document names is defined.
		Assert.Equal("", Values(document, "(//w:pStyle | //w:rStyle | //w:tblStyle | //w:basedOn | //w:next)/@w:val[not(. = /w:wordDocument/w:styles/w:style/@w:styleId)]"));
		Assert.Equal("", Values(document, "//w:style/@w:styleId[. = ../preceding-sibling::w:style/@w:styleId]"));
		Assert.Equal(1, document.SelectNodes("//w:style[@w:styleId='TableChart']/w:tblStylePr[@w:type='nwCell']", ns).Count);
		// Content: the list table with its grid, the chart table, runs with and without highlight.
		Assert.Equal("2805 8415", Values(document, "//w:tbl[w:tblPr/w:tblStyle/@w:val='TableList']/w:tblGrid/w:gridCol/@w:w"));
		Assert.Equal("1200 900 900", Values(document, "//w:tbl[w:tblPr/w:tblStyle/@w:val='TableChart']/w:tblGrid/w:gridCol/@w:w"));
		Assert.Equal("pa", document.SelectSingleNode("//w:r[w:rPr/w:rStyle/@w:val='Phonetic' and w:rPr/w:highlight/@w:val='yellow']/w:t", ns).InnerText);
		Assert.Equal("ba", document.SelectSingleNode("//w:r[w:rPr/w:rStyle/@w:val='Phonetic' and not(w:rPr/w:highlight)]/w:t", ns).InnerText);
		// Text outside a classed span, strong or em gets a run of its own; the space between two runs is kept.
		Assert.Equal(0, document.SelectNodes("//w:p/w:t", ns).Count);
		Assert.Equal("p b", document.SelectSingleNode("//w:tc[.//w:t='p']", ns).InnerText);
		// The body ends with the section: title in the header, file name and date in the footer, landscape A4.
		XmlNode section = document.SelectSingleNode("/w:wordDocument/w:body/*[last()]", ns);
		Assert.Equal("sectPr", section.LocalName);
		Assert.Equal("Demo Language consonants", section.SelectSingleNode("w:hdr//w:fldSimple//w:t", ns).InnerText);
		Assert.Equal("Demo-consonants.xml", section.SelectSingleNode("w:ftr//w:fldSimple//w:t", ns).InnerText);
		Assert.Equal("2010-05-04 13:07", section.SelectSingleNode("w:ftr//w:r[last()-1]/w:t", ns).InnerText);
		Assert.Equal("16840 11907 landscape 9", Values(section, "w:pgSz/@*"));
	}

	[Theory]
	[InlineData("Portrait", "A4", "11907 16840 9", 1)]
	[InlineData("Portrait", "Letter", "12240 15840 1", 1)]
	[InlineData("Landscape", "Letter", "15840 12240 landscape 1", 2)]
	public void PageSetupFollowsOrientationAndPaperSize(string orientation, string paperSize, string pgSz, int headerTabs)
	{
		XmlDocument document = Transform(orientation, paperSize, "true", "");
		XmlNamespaceManager ns = Ns(document);
		Assert.Equal(pgSz, Values(document, "/w:wordDocument/w:body/w:sectPr/w:pgSz/@*"));
		Assert.Equal(headerTabs, document.SelectNodes("//w:hdr//w:tab", ns).Count);
	}

	[Theory]
	// Percent widths (as @width or as style) scale 11220 twips under a table with a width, 9576 under a colgroup without one.
	[InlineData("<col width='25%'/><col style='width: 75%;'/>", "2805,8415")]
	[InlineData("<colgroup><col width='25%'/><col style='width: 75%;'/></colgroup>", "2394,7182")]
	// Pixel widths are 15 twips a pixel; a column with no width gets an empty gridCol.
	[InlineData("<col width='100'/><col/>", "1500,")]
	public void ColumnWidthsBecomeGridColumns(string columns, string widths)
	{
		XmlDocument document = Transform("Portrait", "Letter", "true",
			"<table class='list' width='100%'>" + columns + "<tr><td>a</td><td>b</td></tr></table>");
		var gridColumns = new List<string>();
		foreach (XmlElement column in document.SelectNodes("//w:tblGrid/w:gridCol", Ns(document)))
			gridColumns.Add(column.GetAttribute("w", W));
		Assert.Equal(widths, string.Join(",", gridColumns));
	}

	[Fact]
	public void HighlightedRunsGetHighlightAndPlainRunsDoNot()
	{
		XmlDocument document = Transform("Portrait", "Letter", "true",
			"<p><span class='Phonetic highlighted'>a</span><span class='highlighted'>b</span><span class='Phonetic'>c</span></p>");
		Assert.Equal("Phonetic yellow", Values(document, "//w:r[w:t='a']/w:rPr/*/@w:val"));
		Assert.Equal("yellow", Values(document, "//w:r[w:t='b']/w:rPr/*/@w:val"));
		Assert.Equal("Phonetic", Values(document, "//w:r[w:t='c']/w:rPr/*/@w:val"));
	}

	[Fact]
	public void DateAndTimeOptionFillsFooterDate()
	{
		XmlDocument document = Transform("Portrait", "Letter", "false", "");
		Assert.Equal("yyyy-mm-dd hh:mm", document.SelectSingleNode("//w:ftr//w:r[last()-1]/w:t", Ns(document)).InnerText);
	}
}
