/*
 * Checks the stylesheet that rebuilds the feature tables of a CV chart view. Descriptive features
 * keep their names in the first cell. Each distinctive-features cell gets a title key made of its
 * row number, its value and its feature name, such as 2-voice. Run wraps test tables beside a
 * minimal one-cell CV chart in an XHTML page, transforms it and parses the result back, so Select
 * and Titles can query it with the h prefix.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

public class CvChartTests
{
	static string Transform(XmlReader input)
	{
		var transform = new XslCompiledTransform();
		transform.Load(typeof(phonology_export_view_CV_chart_2b_features));
		var text = new StringWriter();
		using (XmlWriter output = XmlWriter.Create(text, transform.OutputSettings))
			transform.Transform(input, new XsltArgumentList(), output);
		return text.ToString();
	}

	static XmlDocument Load(string text)
	{
		var doc = new XmlDocument();
		doc.LoadXml(text);
		return doc;
	}

	static XmlDocument Run(string tables)
	{
		string view = "<html xmlns='http://www.w3.org/1999/xhtml'><body><div>"
			+ "<table class='CV chart'><tr><td><span>p</span></td></tr></table>" + tables + "</div></body></html>";
		return Load(Transform(XmlReader.Create(new StringReader(view))));
	}

	static string[] Select(XmlDocument doc, string path)
	{
		var ns = new XmlNamespaceManager(doc.NameTable);
		ns.AddNamespace("h", "http://www.w3.org/1999/xhtml");
		XmlNodeList nodes = doc.SelectNodes(path, ns);
		var values = new string[nodes.Count];
		for (int i = 0; i < values.Length; i++)
			values[i] = nodes[i].Value;
		return values;
	}

	// The titles of the keyed cells of the distinctive-features row whose first cell is the feature.
	static string[] Titles(XmlDocument doc, string feature)
	{
		// The feature goes inside a single-quoted XPath literal, so it must not contain an
		// apostrophe.
		return Select(doc, "//h:table[@class='distinctive features']//h:tr[h:td[1]='" + feature + "']/h:td/@title");
	}

	[Fact]
	public void SampleViewGetsBothFeatureTablesRebuilt()
	{
		// Resolved against the test assembly's folder rather than the working directory.
		string text = Transform(XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cv-sample.xhtml")));
		Assert.StartsWith("<html", text);
		XmlDocument doc = Load(text);
		Assert.Equal(new[] { "bilabial", "high" }, Select(doc, "//h:table[@class='descriptive features']//h:tr/h:td[1]/text()"));
		Assert.Equal(new[] { "1+labial", "1+labial", "1+labial" }, Titles(doc, "labial"));
		Assert.Equal(new[] { "2-voice", "2+voice", "2+voice" }, Titles(doc, "voice"));
		Assert.Equal(new[] { "3-nasal", "3-nasal" }, Titles(doc, "nasal"));
		Assert.Equal(new[] { "CV chart consonants", "descriptive features", "distinctive features" }, Select(doc, "//h:table/@class"));
	}

	[Fact]
	public void BivalentKeysAreZeroPaddedAndUnivalentKeysAreNot()
	{
		string rows = "<tr class='bivalent'><td>voice</td><td>+</td><td>–</td></tr>"
			+ "<tr class='univalent'><td>labial</td><td>+</td><td></td></tr>";
		for (int i = 3; i <= 10; i++)
			rows += "<tr class='bivalent'><td>f" + i + "</td><td>-</td><td>+</td></tr>";
		XmlDocument doc = Run("<table class='distinctive features'><tbody>" + rows + "</tbody></table>");
		// Ten rows make the bivalent keys two digits wide, so row 1 becomes 01 while the univalent
		// row 2 stays 2. The en dash typed in the voice row comes out as a plain hyphen. The empty
		// labial cell gets no title at all.
		Assert.Equal(new[] { "01+voice", "01-voice" }, Titles(doc, "voice"));
		Assert.Equal(new[] { "2+labial" }, Titles(doc, "labial"));
		Assert.Equal(new[] { "10-f10", "10+f10" }, Titles(doc, "f10"));
	}
}
