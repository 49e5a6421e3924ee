/*
 * Writes a fixed block of WordprocessingML 2003 style definitions straight onto the runtime's
 * XmlQueryOutput, with no input read and no branching. The four styles come in this order: a
 * default table style, a default list style, a Body Text paragraph style and a Footer paragraph
 * style. Each style is opened with the checked WriteStartElement and closed with the checked
 * WriteEndElement. Everything inside it is streamed with the unchecked writer calls, which rely on
 * the exact start, attribute, content and end order shown rather than on any validation. The only
 * state shared with the rest of the class is the runtime and its output writer. WriteBaseStyles
 * passes these on to WriteNextStyles once the fourth style is closed, so that call writes to the
 * same stream after these styles.
 */
#pragma warning disable 1591

    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Collections.Generic;
    
    
    public static partial class phonology_export_view_to_Word_2003_XML {

        // Methods
        private static void WriteBaseStyles(XmlQueryRuntime runtime)
        {
            // Caches runtime.Output once. Every write below goes through this one writer, so
            // elements appear in the document in exactly the order of the calls.
            XmlQueryOutput output = runtime.Output;
            // Opens the first style with the checked WriteStartElement, which lets the writer
            // handle the element's own w namespace. Its matching close is the checked
            // WriteEndElement after tblPr. The inner elements use unchecked calls because their
            // nesting is fixed in this method.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            // The same seven prefix declarations are repeated on each of the four style elements,
            // so each style is self-contained whatever its parent declares. They must be written
            // before any attribute, since the writer expects namespaces, then attributes, then
            // content.
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            // w:type chooses what the style formats. "table" means the properties below apply to
            // tables, not to paragraphs or runs.
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("table");
            output.WriteEndAttributeUnchecked();
            // default="on" makes this the style applied to tables that name no style of their own.
            // Only this style and NoList set it, so Body Text and Footer are not defaults for
            // their type.
            output.WriteStartAttributeUnchecked("w", "default", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("on");
            output.WriteEndAttributeUnchecked();
            // styleId is the key that other styles and paragraphs use to refer to this style, so
            // changing it means changing every reference to it as well.
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("TableNormal");
            output.WriteEndAttributeUnchecked();
            // StartElementContentUnchecked ends the attribute list, and an attribute written after
            // it would be misplaced. Every element below keeps the same attributes, content call,
            // end sequence, even when it has no children.
            output.StartElementContentUnchecked();
            // w:name holds the internal style name and wx:uiName the name shown to users. The two
            // differ here ("Normal Table" versus "Table Normal"), and both are fixed strings.
            output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Normal Table");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            // uiName sits in the wx auxiliary-hint namespace, so its start, attribute and end
            // calls all pass the wx prefix and URI rather than w.
            output.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteStringUnchecked("Table Normal");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
            // semiHidden is an empty marker element that keeps the style out of the user-facing
            // style lists. It still needs the content call before its end, like any other element
            // here.
            output.WriteStartElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
            // tblPr carries the table properties in a fixed order: indent, then borders, then cell
            // margins.
            output.WriteStartElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            // dxa values are twentieths of a point, so w="0" with type dxa places the table flush
            // with the text margin.
            output.WriteStartElementUnchecked("w", "tblInd", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("0");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("dxa");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tblInd", "http://schemas.microsoft.com/office/word/2003/wordml");
            // All six sides, including the inside horizontal and vertical lines, are set to "nil".
            // A table using this style therefore draws no borders unless its own properties add
            // them.
            output.WriteStartElementUnchecked("w", "tblBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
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
            output.WriteEndElementUnchecked("w", "tblBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Cell margins are 0 at top and bottom and 108 dxa at left and right. 108 / 20 = 5.4
            // pt, about 0.075 inch of padding either side of the cell text.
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
            // Closes tblCellMar and then tblPr, in reverse order of opening. The unchecked end
            // calls do not verify names, so reordering them would produce mismatched nesting.
            output.WriteEndElementUnchecked("w", "tblCellMar", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            // The checked WriteEndElement closes the w:style opened by the checked
            // WriteStartElement, ending the table style so the list style becomes its sibling.
            output.WriteEndElement();
            // The second style is the default list style, styleId NoList. It carries only a name
            // and the semiHidden marker, with no list properties of its own.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Type "list" together with default="on" makes NoList the default for its type, in the
            // same way TableNormal is for tables.
            output.WriteStringUnchecked("list");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "default", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("on");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("NoList");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // Unlike the table style, NoList has no wx:uiName, so w:name alone names it.
            output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("No List");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Closes NoList with the checked end, mirroring how the table style was closed.
            output.WriteEndElement();
            // The third style is Body Text, a paragraph style without w:default. It applies only
            // where a paragraph names BodyText.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("paragraph");
            output.WriteEndAttributeUnchecked();
            // No default attribute is written between type and styleId here, which is what keeps
            // this style from becoming the default paragraph style.
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("BodyText");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Body Text");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            // basedOn links this style to the style whose id is Normal, so Body Text inherits
            // every property it does not set. The string is written as is and must match that
            // style's styleId exactly.
            output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Normal");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            // pStyle repeats the style's own id inside its paragraph properties, so it has to
            // equal the styleId written above.
            output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("BodyText");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
            // spacing after is in twentieths of a point, so 120 gives 120 / 20 = 6 pt after each
            // Body Text paragraph. No before value is written, so spacing before comes from
            // Normal.
            output.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("120");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Closes Body Text straight after pPr. No rPr is written, so its character formatting
            // comes entirely from Normal.
            output.WriteEndElement();
            // The fourth style is Footer, a paragraph style with a rule above it, three
            // right-aligned tab stops and smaller text.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("paragraph");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Footer");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The internal name is lowercase "footer", while wx:uiName, styleId and pStyle all use
            // "Footer". References by id must use that capitalisation.
            output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("footer");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Footer, like the table style, carries both w:name and wx:uiName, and the two differ
            // only in capitalisation.
            output.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteStringUnchecked("Footer");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
            // Like Body Text, Footer inherits from Normal and overrides only the properties that
            // follow.
            output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Normal");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Footer");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
            // pBdr holds only a top side, so a Footer paragraph gets a single line above it and no
            // other border.
            output.WriteStartElementUnchecked("w", "pBdr", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            // Border attributes are written in the order val, sz, bdrwidth, space, color. Only
            // bdrwidth uses the wx namespace, so its call passes the wx prefix and URI.
            output.WriteStartElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("single");
            output.WriteEndAttributeUnchecked();
            // Border sz counts eighths of a point, so 4 gives 4 / 8 = 0.5 pt line width.
            output.WriteStartAttributeUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("4");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("wx", "bdrwidth", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteStringUnchecked("10");
            output.WriteEndAttributeUnchecked();
            // Border space is measured in points: 1 leaves 1 pt between the line and the text.
            // color auto leaves the line colour to the rendering application.
            output.WriteStartAttributeUnchecked("w", "space", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("1");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "color", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("auto");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "top", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "pBdr", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Three right-aligned stops are written in increasing position: 9360, 14400 and 18720
            // twentieths of a point. At 1440 per inch these are 6.5, 10 and 13 inches.
            output.WriteStartElementUnchecked("w", "tabs", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            // A right tab aligns the end of the text that follows it against the stop. Footer text
            // after the first tab therefore ends at 6.5 inches from the left margin.
            output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("right");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("9360");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Every tab element repeats the same start, val, pos, content, end block. Adding a
            // stop means copying one block and keeping the positions in ascending order.
            output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("right");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("14400");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            // The last stop, at 18720, lies twice as far beyond the second (4320) as the second
            // lies beyond the first (5040 minus 720)? No: the gaps are 5040 and 4320, so the stops
            // are not evenly spaced.
            output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("right");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("18720");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "tabs", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            // rPr comes after pPr inside the style and sets run formatting for all text in Footer
            // paragraphs.
            output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            // Character size is counted in half-points, so 18 gives 18 / 2 = 9 pt footer text.
            output.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("18");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Closes the Footer style with the checked end. This is the last of the four styles
            // this method writes.
            output.WriteEndElement();
            // Passes the same runtime on to WriteNextStyles, so anything it writes follows these
            // four styles on the same output. The call must stay after the Footer end, or that
            // output would be nested inside the Footer style instead of following it.
            WriteNextStyles(runtime);
        }
    }
