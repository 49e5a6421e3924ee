/*
 * Checks the stylesheet that joins each segment's description parts into one description. The
 * descriptionFormat section is consumed and left out of the output. The parts are joined by a
 * hyphen when a hyphen rule's condition holds for the segment's descriptive features, and by a
 * space otherwise. Transform parses the output into a document, and Descriptions reads the
 * description texts in document order.
 */
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

public class InventoryTests
{
	static XmlDocument Transform(XmlReader input)
	{
		var transform = new XslCompiledTransform();
		transform.Load(typeof(phonology_project_inventory_3b_description));
		var output = new StringWriter();
		using (XmlWriter writer = XmlWriter.Create(output, transform.OutputSettings))
			transform.Transform(input, new XsltArgumentList(), writer);
		var doc = new XmlDocument();
		doc.LoadXml(output.ToString());
		return doc;
	}

	static string[] Descriptions(XmlDocument doc)
	{
		XmlNodeList nodes = doc.SelectNodes("//description");
		var values = new string[nodes.Count];
		for (int i = 0; i < nodes.Count; i++)
			values[i] = nodes[i].InnerText;
		return values;
	}

	[Fact]
	public void SampleInventoryGetsJoinedDescriptions()
	{
		XmlDocument doc = Transform(XmlReader.Create("inventory-sample.xml"));

		Assert.Null(doc.SelectSingleNode("//descriptionFormat"));
		Assert.Equal(4, doc.SelectNodes("/inventory/segment").Count);
		Assert.Equal(new[] { "bilabial plosive", "labial-velar plosive", "pre-nasalized bilabial plosive", "nasal velar" }, Descriptions(doc));
	}

	// One rule whose only test is the condition; the first segment meets it, the second does not.
	[Theory]
	[InlineData("<feature>velar</feature>")]
	[InlineData("<feature class='c'>nasal</feature>")]
	[InlineData("<feature category='manner'/>")]
	[InlineData("<feature category='place' count='2'/>")]
	[InlineData("<features><feature>labial</feature><feature>velar</feature></features>")]
	[InlineData("<notAnyOf><feature>high</feature><feature category='height'/></notAnyOf>")]
	public void ConditionDecidesTheHyphen(string condition)
	{
		// The first segment has class-c place features labial and velar plus a class-c manner
		// feature nasal. The second has a class-v height feature named nasal and three place
		// features: labial, dental and uvular. So the second lacks velar, a class-c nasal and any
		// manner feature, has three place features instead of two, and does have a height feature,
		// failing each condition.
		string input = "<inventory><descriptionFormat><descriptionHyphens><descriptionHyphen><forAnyOf>" + condition +
			"</forAnyOf></descriptionHyphen></descriptionHyphens></descriptionFormat>" +
			"<segment><description><text>a</text><text>b</text></description><features class='descriptive'>" +
			"<feature class='c' category='place'>labial</feature><feature class='c' category='place'>velar</feature>" +
			"<feature class='c' category='manner'>nasal</feature></features></segment>" +
			"<segment><description><text>a</text><text>b</text></description><features class='descriptive'>" +
			"<feature class='v' category='height'>nasal</feature><feature class='c' category='place'>labial</feature>" +
			"<feature class='c' category='place'>dental</feature><feature class='c' category='place'>uvular</feature></features></segment></inventory>";

		XmlDocument doc = Transform(XmlReader.Create(new StringReader(input)));

		Assert.Equal(new[] { "a-b", "a b" }, Descriptions(doc));
	}
}
