public static partial class phonology_export_view_to_Word_2003_XML
{
	/// <summary>
	/// Writes a Word 2003 XML footer and then the page-layout elements that follow it, all onto
	/// runtime.Output inside whatever element the caller already has open; the method never closes
	/// that element. The footer is one paragraph holding a FILENAME field, one to three tabs, the
	/// text "Edited on " and a SAVEDATE field. After it come w:type (only when the section-type
	/// test passes), w:pgSz, w:pgMar, w:cols and w:docGrid. The parameters arrive in the reverse of
	/// the order their attributes are written: pgSz width comes last in the list but is written
	/// first.
	/// </summary>
	private static void WriteFooterAndPageLayout(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, double sectPr_cols_space, double sectPr_pgMar_gutter, double sectPr_pgMar_footer, double sectPr_pgMar_header, double sectPr_pgMar_left, double sectPr_pgMar_bottom, double sectPr_pgMar_right, double sectPr_pgMar_top, string sectPr_pgSz_code, string sectPr_pgSz_orient, double sectPr_pgSz_h, double sectPr_pgSz_w)
	{
		// Starts as the default (null) value; CreateOrReuse below sees null and builds a new
		// one-item sequence rather than reusing one.
		System.Xml.Xsl.Runtime.XmlQueryItemSequence emptyStringSequence = default(System.Xml.Xsl.Runtime.XmlQueryItemSequence);
		System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
		// The checked WriteStartElement opens each top-level element here. The seven namespace
		// declarations are repeated on w:ftr, w:type, w:pgSz, w:pgMar, w:cols and w:docGrid, so
		// every one of them carries the same prefix bindings.
		output.WriteStartElement("w", "ftr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		// Marks this as the odd-page footer. The attribute must be written before
		// StartElementContentUnchecked on the next line.
		output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("odd");
		output.WriteEndAttributeUnchecked();
		// The Unchecked writer calls rely on strict order: start element, its attributes,
		// StartElementContentUnchecked, children, then the matching end element. Writing an
		// attribute after content has started, or closing elements out of order, would produce
		// malformed output because these calls do no checking.
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "p", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		// Applies the paragraph style named "Footer" through w:pStyle w:val. The element itself is
		// empty.
		output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("Footer");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		// A simple field whose instruction is FILENAME. The run inside holds the cached result
		// text, which is shown until Word updates the field.
		output.WriteStartElementUnchecked("w", "fldSimple", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartAttributeUnchecked("w", "instr", "http://schemas.microsoft.com/office/word/2003/wordml");
		// The doubled backslash in the C# literal becomes a single backslash in the output, giving
		// the \* MERGEFORMAT switch.
		output.WriteStringUnchecked(" FILENAME  \\* MERGEFORMAT ");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		// Adds w:noProof to the run properties, so the filename text is excluded from proofing.
		output.WriteStartElementUnchecked("w", "noProof", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "noProof", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> fileNameNodes = fileName(runtime);
		// Only the first node returned by fileName(runtime) is used. An empty node list writes an
		// empty string, which leaves an empty w:t rather than omitting it.
		output.WriteStringUnchecked(fileNameNodes.Count == 0 ? "" : fileNameNodes[0].Value);
		output.WriteEndElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "fldSimple", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		// One tab is always written. A second tab is added when the orientation is Landscape, and
		// a third when it is also Legal. For example, Portrait Letter gives 1 tab, Landscape
		// Letter gives 2 and Landscape Legal gives 3. Portrait Legal gives only 1, because the
		// Legal test is nested inside the Landscape test.
		output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
		// This is an exact, case-sensitive string comparison, so a value such as "landscape" would
		// not match and would get no extra tab.
		if (string.Equals(orientation(runtime).Value, "Landscape"))
		{
			output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Only reached for Landscape, where paperSize(runtime) must equal "Legal" exactly.
			if (string.Equals(paperSize(runtime).Value, "Legal"))
			{
				output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
			}
		}
		// The trailing space keeps the label apart from the date result written in the runs that
		// follow.
		output.WriteStartElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStringUnchecked("Edited on ");
		output.WriteEndElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		// A complex field is spread over five consecutive runs: fldChar begin, instrText, fldChar
		// separate, a result run and fldChar end. All five must stay in this order inside the same
		// paragraph for Word to treat them as one field.
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "fldChar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartAttributeUnchecked("w", "fldCharType", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("begin");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "fldChar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "instrText", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		// The SAVEDATE instruction with a date-time picture switch. The escaped quotes and
		// backslashes become literal quote and backslash characters in the instruction text.
		output.WriteStringUnchecked(" SAVEDATE  \\@ \"yyyy-MM-dd HH:mm\"  \\* MERGEFORMAT ");
		output.WriteEndElementUnchecked("w", "instrText", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "fldChar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartAttributeUnchecked("w", "fldCharType", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("separate");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "fldChar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		// This result run holds the cached field text that is shown before Word recalculates the
		// field. Like the filename run, it is marked noProof.
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "noProof", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "noProof", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		int flagIndex;
		// Scans the dateAndTime nodes for any whose string value is exactly "true" and stops at
		// the first match. For values "false","true", the flag turns on at index 1. An empty list,
		// or one with no exact "true", leaves the flag false.
		System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dateAndTimeNodes = dateAndTime(runtime);
		// Starting at -1 lets the pre-increment at the top of the loop make index 0 the first one
		// checked.
		flagIndex = -1;
		System.Xml.XPath.XPathNavigator flagNode;
		bool dateAndTimeOn = false;
		while (true)
		{
			flagIndex++;
			if (flagIndex >= dateAndTimeNodes.Count)
			{
				break;
			}
			flagNode = dateAndTimeNodes[flagIndex];
			if (string.Equals(flagNode.Value, "true"))
			{
				dateAndTimeOn = true;
				break;
			}
		}
		// The placeholder literal is written whenever the flag is off or either the date or the
		// time value is empty.
		string savedDate = "yyyy-mm-dd hh:mm";
		if (dateAndTimeOn)
		{
			System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> dateNodes = date(runtime);
			// The date and time are each judged by the string value of their first node only. Both
			// must be non-empty, or the placeholder stays. An empty node list counts as an empty
			// string.
			if ((dateNodes.Count == 0 ? "" : dateNodes[0].Value).Length != 0)
			{
				System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> timeNodes = time(runtime);
				if ((timeNodes.Count == 0 ? "" : timeNodes[0].Value).Length != 0)
				{
					// date(runtime) and time(runtime) are called again here instead of reusing the
					// lists fetched in the checks above. Their first values are joined with one
					// space, so date "D" and time "T" give "D T".
					System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> datePartNodes = date(runtime);
					string datePart = datePartNodes.Count == 0 ? "" : datePartNodes[0].Value;
					string separator = " ";
					System.Collections.Generic.IList<System.Xml.XPath.XPathNavigator> timePartNodes = time(runtime);
					savedDate = string.Concat(datePart, separator, timePartNodes.Count == 0 ? "" : timePartNodes[0].Value);
				}
			}
		}
		// Either the joined date and time or the placeholder becomes the cached result text of the
		// SAVEDATE field.
		output.WriteStringUnchecked(savedDate);
		output.WriteEndElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.StartElementContentUnchecked();
		output.WriteStartElementUnchecked("w", "fldChar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStartAttributeUnchecked("w", "fldCharType", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("end");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
		output.WriteEndElementUnchecked("w", "fldChar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteEndElementUnchecked("w", "p", "http://schemas.microsoft.com/office/word/2003/wordml");
		// This plain WriteEndElement closes w:ftr, matching the checked WriteStartElement that
		// opened it. Everything after this point is written as siblings of the footer.
		output.WriteEndElement();
		System.Xml.Xsl.Runtime.XsltLibrary xsltFunctions = runtime.XsltFunctions;
		// The numeric operator code 1 is passed to XsltLibrary.EqualityOperator on the line below,
		// which then compares the two item sequences.
		double notEqualOperator = 1d;
		System.Collections.Generic.IList<System.Xml.XPath.XPathItem> sectionType = sectPr_type(runtime);
		// Builds a one-item sequence holding an empty string as an atomic value. The section-type
		// value is compared against it using the operator code above.
		emptyStringSequence = System.Xml.Xsl.Runtime.XmlQueryItemSequence.CreateOrReuse(emptyStringSequence, (System.Xml.XPath.XPathItem)System.Xml.Xsl.Runtime.XmlILStorageConverter.StringToAtomicValue("", 1, runtime));
		// w:type is written only when this comparison returns true. Otherwise no w:type element
		// appears at all.
		if (xsltFunctions.EqualityOperator(notEqualOperator, sectionType, (System.Collections.Generic.IList<System.Xml.XPath.XPathItem>)emptyStringSequence))
		{
			output.WriteStartElement("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
			output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
			output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
			output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
			output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
			output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
			output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
			output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
			// sectPr_type(runtime) is evaluated a second time. XsltConvert.ToString on the item
			// list produces the value written into w:val.
			output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_type(runtime)));
			output.WriteEndAttributeUnchecked();
			output.WriteEndElement();
		}
		// When an orientation is supplied, w:pgSz carries w:orient between h and code. With an
		// empty string, w:orient is left out. In both cases w, h and code are written.
		if (!string.Equals(sectPr_pgSz_orient, ""))
		{
			output.WriteStartElement("w", "pgSz", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
			output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
			output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
			output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
			output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
			output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
			output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
			output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
			// XsltConvert.ToString formats a double by XPath number rules, so 12240 becomes
			// "12240" and 0.5 becomes "0.5", with no exponent. NaN becomes "NaN".
			output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgSz_w));
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "h", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgSz_h));
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "orient", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked(sectPr_pgSz_orient);
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "code", "http://schemas.microsoft.com/office/word/2003/wordml");
			// The code value is written exactly as passed. An empty string still produces the
			// attribute, with an empty value.
			output.WriteStringUnchecked(sectPr_pgSz_code);
			output.WriteEndAttributeUnchecked();
			output.WriteEndElement();
		}
		else
		{
			// This branch matches the one above except that it leaves out w:orient.
			output.WriteStartElement("w", "pgSz", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
			output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
			output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
			output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
			output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
			output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
			output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
			output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgSz_w));
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "h", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgSz_h));
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "code", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked(sectPr_pgSz_code);
			output.WriteEndAttributeUnchecked();
			output.WriteEndElement();
		}
		// Every margin attribute is always written, in the fixed order top, right, bottom, left,
		// header, footer, gutter. A zero value is written as "0" rather than being omitted.
		output.WriteStartElement("w", "pgMar", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		output.WriteStartAttributeUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_top));
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_right));
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_bottom));
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_left));
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "header", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_header));
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "footer", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_footer));
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "gutter", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_pgMar_gutter));
		output.WriteEndAttributeUnchecked();
		output.WriteEndElement();
		// Only the column spacing is written. No column count attribute is emitted here.
		output.WriteStartElement("w", "cols", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		output.WriteStartAttributeUnchecked("w", "space", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked(System.Xml.Xsl.Runtime.XsltConvert.ToString(sectPr_cols_space));
		output.WriteEndAttributeUnchecked();
		output.WriteEndElement();
		// The grid line pitch is the fixed string "360" and does not depend on any parameter.
		output.WriteStartElement("w", "docGrid", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		output.WriteStartAttributeUnchecked("w", "line-pitch", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("360");
		output.WriteEndAttributeUnchecked();
		output.WriteEndElement();
	}
}
