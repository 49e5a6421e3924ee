/*
 * Writes fixed WordprocessingML 2003 style markup to the XSLT runtime's output writer and reads
 * nothing from the source document. The markup is two table styles, TableList and TableDetails,
 * plus a separate conditional-formatting block for a table's top-left corner cell. Each method
 * makes a constant sequence of start, attribute, content and end calls on runtime.Output, so the
 * result depends only on where the writer stands when the method is called. The outermost element
 * of each block is opened and closed with the checked writer calls. Everything nested inside uses
 * the unchecked calls, which assume the call sequence is already well formed. Only TableList
 * carries a first-row conditional section.
 */
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.XPath;

public static partial class phonology_export_view_to_Word_2003_XML {
	/// <summary>
	/// Writes two complete w:style elements back to back, TableList first and then TableDetails.
	/// Each is opened with WriteStartElement and closed with WriteEndElement, so the method leaves
	/// the writer at the same depth it found it. In WordML a w:style belongs inside w:styles, so
	/// the writer must be positioned there when this runs.
	/// </summary>
	private static void WriteTableStyles(XmlQueryRuntime runtime) {
		// Every write goes to this one output object and the method keeps no other state. Calling
		// it twice therefore writes both styles twice with the same styleIds.
		XmlQueryOutput output = runtime.Output;
		// The checked WriteStartElement is used only for this outermost element, so it goes
		// through the writer's normal state handling against whatever the caller left open. The
		// nested elements below use the unchecked variants, so every unchecked start must be
		// matched by an unchecked end with the same prefix, local name and namespace.
		output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
		// Namespace declarations must be written while the start tag is still open, before
		// StartElementContentUnchecked. The same seven prefixes are written on each of the three
		// top-level elements in this file.
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		// A w:type of table makes this a table style, which is what gives meaning to the tblPr,
		// tcPr and tblStylePr children written below.
		output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("table");
		output.WriteEndAttributeUnchecked();
		// The styleId is the key that a table's w:tblStyle refers to; the name shown to users is
		// written separately as w:name below.
		output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("TableList");
		output.WriteEndAttributeUnchecked();
		// Ends the start tag. After this call no attribute or namespace declaration can be added
		// to this w:style, so any new one must go above this line.
		output.StartElementContentUnchecked();
			// Children of w:style follow the order the WordML schema requires: name, basedOn, pPr,
			// tblPr, tcPr, then tblStylePr. Moving a block out of that order breaks schema
			// validity.
			output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("Table List");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Inherits every property not set here from TableNormal, so only the overrides below
			// differ from the default table style.
			output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("TableNormal");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Paragraph properties apply to text inside the table's cells.
			output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
			// WordML spacing is in twentieths of a point, so before 20 and after 20 give 1 point
			// above and 1 point below each paragraph in a cell.
			output.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "before", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("20");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("20");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Table-level properties hold the table indent and the default margins for every cell.
			output.WriteStartElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
				// An indent of 0 with type dxa keeps the table's leading edge on the text margin
				// instead of shifting it.
				output.WriteStartElementUnchecked("w", "tblInd", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStringUnchecked("0");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStringUnchecked("dxa");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("w", "tblInd", "http://schemas.microsoft.com/office/word/2003/wordml");
				// Sets the default margins for every cell: 0 at top and bottom and 108 dxa at left
				// and right, which is 108 / 20 = 5.4 points of horizontal padding on each side.
				output.WriteStartElementUnchecked("w", "tblCellMar", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
					// The top and bottom margins are zero, so the only vertical gap inside a cell
					// is the 1-point paragraph spacing set above.
					output.WriteStartElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("0");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("108");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("0");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
					// The right margin matches the left margin's 108 dxa, so the padding is
					// symmetric; changing one without the other shifts cell text sideways.
					output.WriteStartElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("108");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteEndElementUnchecked("w", "tblCellMar", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Cell properties apply to every cell. Top vertical alignment keeps the first lines of
			// cells level across a row when their heights differ.
			output.WriteStartElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("w", "vAlign", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStringUnchecked("top");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("w", "vAlign", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Conditional formatting for the table's first row only. It is the only tblStylePr
			// written inside either style by this method.
			output.WriteStartElementUnchecked("w", "tblStylePr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("firstRow");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
				// keepNext keeps the first-row paragraphs on the same page as what follows, so a
				// header row is not left alone at the bottom of a page.
				output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
				// This tblPr is written empty, so it adds no table-level override for the first
				// row.
				output.WriteStartElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStartElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
					// Sets borders for the first-row cells. Every edge and both diagonals are nil
					// except the bottom, so the header row shows only a single rule under it.
					output.WriteStartElementUnchecked("w", "tcBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.StartElementContentUnchecked();
						output.WriteStartElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
						// The one visible border is a single line along the bottom of each
						// first-row cell.
						output.WriteStartElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("single");
						output.WriteEndAttributeUnchecked();
						// WordML border size is in eighths of a point, so sz 12 gives a 1.5-point
						// line.
						output.WriteStartAttributeUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("12");
						output.WriteEndAttributeUnchecked();
						// This attribute uses the wx prefix, which is bound only by the
						// declaration written on this style's start tag above. That declaration
						// must stay for this attribute to be in scope.
						output.WriteStartAttributeUnchecked("wx", "bdrwidth", "http://schemas.microsoft.com/office/word/2003/auxHint");
						output.WriteStringUnchecked("30");
						output.WriteEndAttributeUnchecked();
						// A space of 0 leaves no gap between the border and the cell text, and a
						// color of auto lets Word pick the line colour.
						output.WriteStartAttributeUnchecked("w", "space", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("0");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("w", "color", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("auto");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
						// insideH and insideV are nil, so no inner lines are drawn between cells
						// within the first row.
						output.WriteStartElementUnchecked("w", "insideH", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "insideH", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartElementUnchecked("w", "insideV", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "insideV", "http://schemas.microsoft.com/office/word/2003/wordml");
						// Both diagonal borders are set to nil explicitly, so neither diagonal
						// applies in the first row.
						output.WriteStartElementUnchecked("w", "tl2br", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "tl2br", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartElementUnchecked("w", "tr2bl", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
						output.WriteStringUnchecked("nil");
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("w", "tr2bl", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteEndElementUnchecked("w", "tcBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteEndElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "tblStylePr", "http://schemas.microsoft.com/office/word/2003/wordml");
		// The checked end call pairs with the checked start call that opened TableList's w:style.
		// The unchecked end calls above have already closed every inner element.
		output.WriteEndElement();
		// The second table style is built the same way as TableList but has no tblStylePr, so its
		// first row gets no bottom rule, no cleared borders and no keepNext.
		output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
		// Repeats the seven declarations, because each top-level element written here carries its
		// own.
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("table");
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
		// This styleId must differ from TableList's, because a table selects its style by this
		// key.
		output.WriteStringUnchecked("TableDetails");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
			// The display name differs from TableList's; the base style, spacing, indent, margins
			// and alignment below repeat TableList's values literally, so a change to one style
			// does not carry over to the other.
			output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("Table Details");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("TableNormal");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Uses the same 1-point spacing before and after as TableList (20 twentieths of a
			// point each).
			output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
			output.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartAttributeUnchecked("w", "before", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("20");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStringUnchecked("20");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("w", "tblInd", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStringUnchecked("0");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStringUnchecked("dxa");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("w", "tblInd", "http://schemas.microsoft.com/office/word/2003/wordml");
				// Uses the same cell margins as TableList: 0 at top and bottom and 108 dxa (5.4
				// points) at left and right.
				output.WriteStartElementUnchecked("w", "tblCellMar", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("0");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("108");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("0");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("108");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("dxa");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteEndElementUnchecked("w", "tblCellMar", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			// Top vertical alignment, matching TableList.
			output.WriteStartElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("w", "vAlign", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteStringUnchecked("top");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("w", "vAlign", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		// Closes TableDetails right after tcPr, so this style has no conditional sections and the
		// writer is back at the depth where the method began.
		output.WriteEndElement();
	}

	/// <summary>
	/// Writes a standalone w:tblStylePr of type nwCell, the WordML conditional section for a
	/// table's top-left corner cell. A tblStylePr is a child of a table w:style, so the writer must
	/// be inside an open style element when this runs. It cannot land inside either style from
	/// WriteTableStyles, because that method closes both styles before returning.
	/// </summary>
	private static void WriteCornerCellStyle(XmlQueryRuntime runtime) {
		XmlQueryOutput output = runtime.Output;
		// Opened with the checked call because it is the outermost element here, and it carries
		// the same seven namespace declarations.
		output.WriteStartElement("w", "tblStylePr", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
		output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
		output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
		output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
		output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
		output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
		output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
		// The type value nwCell is what limits this section to the corner cell; the border
		// settings below are otherwise generic.
		output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
		output.WriteStringUnchecked("nwCell");
		output.WriteEndAttributeUnchecked();
		output.StartElementContentUnchecked();
			// An empty tblPr comes before tcPr, matching the layout of TableList's first-row
			// section and the schema order.
			output.WriteStartElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteStartElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.StartElementContentUnchecked();
				// All eight border entries are nil: the four edges, both inside lines and both
				// diagonals. The corner cell therefore gets no border settings at all, including a
				// bottom edge, which is the one border TableList's first-row section draws.
				output.WriteStartElementUnchecked("w", "tcBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "left", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "right", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "insideH", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "insideH", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "insideV", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "insideV", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "tl2br", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "tl2br", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartElementUnchecked("w", "tr2bl", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
					output.WriteStringUnchecked("nil");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("w", "tr2bl", "http://schemas.microsoft.com/office/word/2003/wordml");
				output.WriteEndElementUnchecked("w", "tcBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
			output.WriteEndElementUnchecked("w", "tcPr", "http://schemas.microsoft.com/office/word/2003/wordml");
		// Closes the tblStylePr opened at the top. Nothing else is written, so whatever follows is
		// up to the caller.
		output.WriteEndElement();
	}
}
