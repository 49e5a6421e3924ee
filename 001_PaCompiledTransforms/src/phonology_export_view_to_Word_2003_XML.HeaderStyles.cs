/*
 * Writes a fixed set of WordprocessingML 2003 style definitions through the XSLT runtime's output
 * writer, then hands the same runtime to the next style writer in the chain. Nothing is read from
 * the input document: every element name, namespace URI and attribute value is a string literal,
 * so each call produces the same markup. The only state involved is the XmlQueryOutput held by the
 * runtime, which tracks which element is open. Every element started here is also closed here, so
 * the writer is at the same nesting depth when WriteContentStyles takes over as it was on entry.
 */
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
    private static void WriteNextStyles(XmlQueryRuntime runtime)
    {
        // The runtime's Output is the single sink for everything below, and calls append to it
        // strictly in sequence. The order of these calls is therefore the order of elements and
        // attributes in the resulting XML. Moving a block moves the matching markup.
        XmlQueryOutput output = runtime.Output;
            // Each w:style is opened with the plain WriteStartElement and closed with the
            // argument-less WriteEndElement after its children. Every child is opened with
            // WriteStartElementUnchecked and closed with WriteEndElementUnchecked, which names its
            // prefix, local name and namespace again. Those names must match the start call
            // exactly.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            // The same seven prefix bindings are declared on each of the four w:style start tags.
            // Declarations and attributes must all come before StartElementContentUnchecked. The
            // wx binding here is what the wx:uiName element and the wx:bdrwidth attribute further
            // down are written under.
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            // w:type selects the kind of style: "paragraph" for Header and SpaceSingle,
            // "character" for PageNumber and Strong. Paragraph styles carry w:pPr below, and the
            // character style Strong carries w:rPr. w:styleId is the key that other markup uses to
            // refer to the style, such as the w:pStyle value inside this style's pPr.
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("paragraph");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Header");
            output.WriteEndAttributeUnchecked();
            // Closes the attribute list of the w:style start tag, so anything written after this
            // call is child content rather than more attributes. Every element in this method
            // follows the same step before its children or its end tag.
            output.StartElementContentUnchecked();
            {
                // Every leaf element here follows four steps: start the element, write zero or
                // more attributes, call StartElementContentUnchecked, then end it with no content
                // between. The result is an empty element whose only data is in its attributes.
                // w:b and w:b-cs in the Strong style follow the same steps with no attributes at
                // all.
                output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("header");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                // w:name holds the lowercase "header", while the uiName in the auxHint namespace
                // holds the capitalised "Header". PageNumber repeats this split with "page number"
                // and "Page Number". SpaceSingle and Strong write only w:name, so their display
                // text is not given separately.
                output.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteStringUnchecked("Header");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                // Header inherits from the style whose id is "Normal". That id is only referred to
                // here, not defined, and nothing in this method checks that a style with that id
                // is present in the output.
                output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("Normal");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.StartElementContentUnchecked();
                {
                    // The pStyle value repeats the styleId written on the enclosing w:style. If
                    // the id "Header" is renamed, this literal has to change with it, or the two
                    // will no longer name the same style.
                    output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked("Header");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    // The paragraph border has only a bottom edge. Its settings are literal
                    // strings passed straight to the writer, with no parsing or range check on the
                    // text. sz, space and color sit in the w namespace, while bdrwidth sits in the
                    // auxHint namespace, so it is written with the wx prefix.
                    output.WriteStartElementUnchecked("w", "pBdr", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.StartElementContentUnchecked();
                    {
                        output.WriteStartElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("single");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("4");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("wx", "bdrwidth", "http://schemas.microsoft.com/office/word/2003/auxHint");
                        output.WriteStringUnchecked("10");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("w", "space", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("1");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("w", "color", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("auto");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("w", "bottom", "http://schemas.microsoft.com/office/word/2003/wordml");
                    }
                    output.WriteEndElementUnchecked("w", "pBdr", "http://schemas.microsoft.com/office/word/2003/wordml");
                    // Three right-aligned tab stops are written, each as an empty w:tab with a val
                    // and a pos attribute. The positions ascend: 9360, then 14400, then 18720.
                    // Adding a stop means inserting another four-step leaf block in position
                    // order.
                    output.WriteStartElementUnchecked("w", "tabs", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.StartElementContentUnchecked();
                    {
                        output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("right");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("9360");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("right");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("14400");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("right");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("w", "pos", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked("18720");
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                    }
                    output.WriteEndElementUnchecked("w", "tabs", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            // Ends the Header w:style. The argument-less call lets the writer close whichever
            // element it has open. This is correct here only because every child started since the
            // w:style was opened has already been closed by its matching unchecked end call.
            output.WriteEndElement();
            // PageNumber is a character style based on the id "DefaultParagraphFont". It writes no
            // pPr or rPr, so this block gives it names and a parent but no formatting of its own.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("character");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("PageNumber");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            {
                output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("page number");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteStringUnchecked("Page Number");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("DefaultParagraphFont");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            output.WriteEndElement();
            // SpaceSingle is a paragraph style based on "Normal". Like Header, it puts a pStyle
            // naming its own id inside its pPr, but it writes no uiName.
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
            output.WriteStringUnchecked("SpaceSingle");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            {
                output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("Space Single");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("Normal");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.StartElementContentUnchecked();
                {
                    output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked("SpaceSingle");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    // The attribute name "line-rule" is hyphenated, as it is in the 2003 w
                    // namespace used throughout this method. The value "exact" tells the reader to
                    // treat line as a fixed height rather than a minimum or a multiple.
                    output.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "line", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked("240");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("w", "line-rule", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked("exact");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            output.WriteEndElement();
            // Strong is the second character style. Like PageNumber, it is based on
            // "DefaultParagraphFont", but unlike PageNumber it also carries run properties.
            output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("character");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("Strong");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            {
                output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("Strong");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("DefaultParagraphFont");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
                // Because Strong is a character style, its formatting lives in w:rPr rather than
                // w:pPr. w:b and w:b-cs are written as empty elements with no val attribute, which
                // WordprocessingML reads as switching bold on. The -cs form applies the same
                // setting to complex-script text.
                output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.StartElementContentUnchecked();
                {
                    output.WriteStartElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            // Ends the Strong w:style with the same argument-less call used for the other three
            // styles. By this point the rPr and its two children have been closed explicitly, so
            // the writer is back at the depth it had when the method was entered.
            output.WriteEndElement();
        // The next output step runs only after the last w:style is closed, so whatever
        // WriteContentStyles writes becomes a sibling of the styles and not part of the Strong
        // style.
        WriteContentStyles(runtime);
    }
}
