using System;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class phonology_export_view_to_Word_2003_XML
{
    /// <summary>
    /// Writes four w:style elements (Header, PageNumber, SpaceSingle, Strong) to the runtime's
    /// output, in that order, then passes control to WriteContentStyles. The caller must have an
    /// open element that can take w:style children when this runs, because every style here is
    /// written as a direct child of whatever is currently open.
    /// </summary>
    private static void WriteNextStyles(XmlQueryRuntime n)
    {
        XmlQueryOutput r = n.Output;
            // The outer start and end of each style use the checked writer calls, while everything
            // inside uses the unchecked ones. The unchecked calls do no ordering checks, so each
            // attribute must be written before StartElementContentUnchecked, and each
            // WriteEndElementUnchecked must name the same prefix, local name and namespace as its
            // matching start.
            r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Each of the four styles declares the same seven namespace prefixes. Keep the sets
            // identical, because the wx prefix used below for uiName and bdrwidth depends on the
            // declaration made here.
            r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            // w:type and w:styleId must both be written before the element content starts. The
            // styleId value is the key that other parts of the document use to refer to this
            // style.
            r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("paragraph");
            r.WriteEndAttributeUnchecked();
            r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("Header");
            r.WriteEndAttributeUnchecked();
            r.StartElementContentUnchecked();
            {
                r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("header");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                r.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint");
                r.WriteStringUnchecked("Header");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                // basedOn refers to the Normal paragraph style by its styleId. Header inherits
                // everything from Normal that it does not override here.
                r.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("Normal");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.StartElementContentUnchecked();
                {
                    // pStyle repeats this style's own styleId inside its paragraph properties. If
                    // the styleId above changes, this value must change with it.
                    r.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStringUnchecked("Header");
                    r.WriteEndAttributeUnchecked();
                    r.StartElementContentUnchecked();
                    r.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStartElementUnchecked("w", "pBdr", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.StartElementContentUnchecked();
                    {
                        r.WriteStartElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("single");
                        r.WriteEndAttributeUnchecked();
                        // sz is measured in eighths of a point, so 4 gives a half-point rule under
                        // the header paragraph. bdrwidth is an auxiliary hint in the wx namespace
                        // and is separate from sz.
                        r.WriteStartAttributeUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("4");
                        r.WriteEndAttributeUnchecked();
                        r.WriteStartAttributeUnchecked("wx", "bdrwidth", "http://schemas.microsoft.com/office/word/2003/auxHint");
                        r.WriteStringUnchecked("10");
                        r.WriteEndAttributeUnchecked();
                        // space is given in points and sets the gap between the text and the
                        // bottom border.
                        r.WriteStartAttributeUnchecked("w", "space", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("1");
                        r.WriteEndAttributeUnchecked();
                        r.WriteStartAttributeUnchecked("w", "color", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("auto");
                        r.WriteEndAttributeUnchecked();
                        r.StartElementContentUnchecked();
                        r.WriteEndElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
                    }
                    r.WriteEndElementUnchecked("w", "pBdr", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStartElementUnchecked("w", "tabs", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.StartElementContentUnchecked();
                    {
                        // Tab positions are measured in twips, at 1440 per inch. 9360 is 6.5
                        // inches, 14400 is 10 inches and 18720 is 13 inches, so the first right
                        // tab lines up with the right margin of a 6.5-inch text width and the
                        // other two sit further out. Keep the tabs in ascending order.
                        r.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("right");
                        r.WriteEndAttributeUnchecked();
                        r.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("9360");
                        r.WriteEndAttributeUnchecked();
                        r.StartElementContentUnchecked();
                        r.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("right");
                        r.WriteEndAttributeUnchecked();
                        r.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("14400");
                        r.WriteEndAttributeUnchecked();
                        r.StartElementContentUnchecked();
                        r.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("right");
                        r.WriteEndAttributeUnchecked();
                        r.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
                        r.WriteStringUnchecked("18720");
                        r.WriteEndAttributeUnchecked();
                        r.StartElementContentUnchecked();
                        r.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                    }
                    r.WriteEndElementUnchecked("w", "tabs", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                r.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            // The checked WriteEndElement closes the w:style opened by the checked
            // WriteStartElement, so each style's inner unchecked writes must be fully balanced
            // before this point.
            r.WriteEndElement();
            // PageNumber is a character style, not a paragraph style. For that reason it is based
            // on DefaultParagraphFont rather than Normal, and it has no pPr block.
            r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("character");
            r.WriteEndAttributeUnchecked();
            r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("PageNumber");
            r.WriteEndAttributeUnchecked();
            r.StartElementContentUnchecked();
            {
                // w:name holds the internal lowercase style name, while wx:uiName holds the name
                // shown to users. The two differ only in case and spacing.
                r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("page number");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                r.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint");
                r.WriteStringUnchecked("Page Number");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                r.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("DefaultParagraphFont");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            r.WriteEndElement();
            r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("paragraph");
            r.WriteEndAttributeUnchecked();
            r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("SpaceSingle");
            r.WriteEndAttributeUnchecked();
            r.StartElementContentUnchecked();
            {
                // This style has no wx:uiName, unlike Header and PageNumber.
                r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("Space Single");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("Normal");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.StartElementContentUnchecked();
                {
                    // As with Header, this value must stay equal to the SpaceSingle styleId
                    // written above.
                    r.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStringUnchecked("SpaceSingle");
                    r.WriteEndAttributeUnchecked();
                    r.StartElementContentUnchecked();
                    r.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    // line is measured in twentieths of a point, so 240 means 12 points. With
                    // line-rule set to exact, each line takes exactly that height whatever the
                    // font size, and taller glyphs may be clipped instead of widening the line.
                    r.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStartAttributeUnchecked("w", "line", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStringUnchecked("240");
                    r.WriteEndAttributeUnchecked();
                    r.WriteStartAttributeUnchecked("w", "line-rule", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStringUnchecked("exact");
                    r.WriteEndAttributeUnchecked();
                    r.StartElementContentUnchecked();
                    r.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                r.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            r.WriteEndElement();
            r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("character");
            r.WriteEndAttributeUnchecked();
            r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            r.WriteStringUnchecked("Strong");
            r.WriteEndAttributeUnchecked();
            r.StartElementContentUnchecked();
            {
                r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("Strong");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.WriteStringUnchecked("DefaultParagraphFont");
                r.WriteEndAttributeUnchecked();
                r.StartElementContentUnchecked();
                r.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                // Strong sets bold through run properties only. w:b applies to ordinary text and
                // w:b-cs to complex-script text, so both are needed for the bold to show in every
                // script.
                r.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                r.StartElementContentUnchecked();
                {
                    // Writing w:b and w:b-cs as empty elements, with no val attribute, turns the
                    // property on.
                    r.WriteStartElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.StartElementContentUnchecked();
                    r.WriteEndElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.WriteStartElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
                    r.StartElementContentUnchecked();
                    r.WriteEndElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                r.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            r.WriteEndElement();
        // The next output step runs only after the last w:style is closed, so whatever
        // WriteContentStyles writes becomes a sibling of the styles and not part of the Strong
        // style.
        WriteContentStyles(n);
    }
}
