/*
 * Writes fixed WordprocessingML (Word 2003 XML) markup through the XSLT runtime's output writer: a
 * block of style definitions, and a section page setup chosen from two runtime values.
 * WriteHeadingStyles reads no input beyond the runtime and emits identical elements on every call,
 * then passes control to WriteBaseStyles, so one call yields the styles plus whatever
 * WriteBaseStyles writes after them. WritePageSetup reads orientation and paperSize from the
 * runtime and matches them against five fixed combinations. It forwards exactly one set of numbers
 * to WriteSectionProperties, falling back to an 8.5 by 11 inch page when nothing matches. Both
 * methods write straight to runtime.Output with no buffering, so they must be called at the point
 * in the output where their markup belongs.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
public static partial class phonology_export_view_to_Word_2003_XML
{
    /// <summary>
    /// Writes the fixed style header of the Word 2003 XML document: the built-in style-name
    /// version, the latent-style settings, then the Normal, Heading3, Heading4 and
    /// DefaultParagraphFont styles, in that order, before handing on to WriteBaseStyles.
    /// </summary>
    private static void WriteHeadingStyles(XmlQueryRuntime runtime)
    {
        // The writer is fetched once and used for every write below, so the elements come out
        // strictly in call order. Moving a block of calls moves the matching markup in the
        // document.
        XmlQueryOutput output = runtime.Output;
        // Each top-level element repeats the full set of namespace declarations so that it carries
        // every prefix the document uses, whatever context it is written into.
        output.WriteStartElement("w", "versionOfBuiltInStylenames", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The w prefix is bound by the element name itself, so only the seven other prefixes are
        // declared here. The dt prefix is bound to a uuid: URI and is written exactly as given.
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        // The attribute is written before any content is started and the element has no children,
        // so it comes out as an empty element carrying only w:val.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("4"); output.WriteEndAttributeUnchecked();
        // The argument-less WriteEndElement closes whatever the matching checked WriteStartElement
        // opened, so each top-level element needs exactly one such call, in this order.
        output.WriteEndElement();
        // Like the previous element, this one carries only attributes and namespace declarations,
        // no child elements.
        output.WriteStartElement("w", "latentStyles", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        // The value off means the latent styles are not locked by default. The count written next
        // sets how many of them Word considers.
        output.WriteStartAttributeUnchecked("w", "defLockedState", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("off"); output.WriteEndAttributeUnchecked();
        // The latent style count is a fixed number, so it never changes with the data being
        // exported.
        output.WriteStartAttributeUnchecked("w", "latentStyleCount", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("156"); output.WriteEndAttributeUnchecked();
        output.WriteEndElement();
        // The Normal paragraph style is the first of four w:style elements, each opened with the
        // checked WriteStartElement and closed with WriteEndElement. Their children are written
        // with the unchecked calls.
        output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("paragraph"); output.WriteEndAttributeUnchecked();
        // Normal is flagged as the default paragraph style, and both heading styles name it in
        // basedOn, so its run properties are what the headings inherit unless they override them.
        output.WriteStartAttributeUnchecked("w", "default", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("on"); output.WriteEndAttributeUnchecked();
        // The literal Normal here has to match the w:val of both heading styles' basedOn elements
        // exactly, since those are plain strings with no shared constant.
        output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Normal"); output.WriteEndAttributeUnchecked();
        // StartElementContentUnchecked ends the attribute part of w:style. From here on only
        // children can be written, so every attribute of an element has to come before this call.
        output.StartElementContentUnchecked();
        // Each child element follows the same unchecked pattern: start tag, attributes,
        // StartElementContentUnchecked, then an end call. The end call names the same prefix,
        // local name and namespace as the start.
        output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Normal"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        // This run-property block gives Normal its font, sizes and languages. Styles that are
        // based on Normal inherit whatever they do not set themselves.
        output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        // The wx prefix maps to the auxHint namespace declared on the enclosing w:style, so the
        // child does not need its own declaration.
        output.WriteStartElementUnchecked("wx", "font", "http://schemas.microsoft.com/office/word/2003/auxHint");
        // Sizes in WordprocessingML are in half-points, so sz 22 is 11 pt body text and sz-cs 24
        // is 12 pt for complex-script runs.
        output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint"); output.WriteStringUnchecked("Times New Roman"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("wx", "font", "http://schemas.microsoft.com/office/word/2003/auxHint");
        // The value 22 is in half-points, so body text in Normal is 11 pt.
        output.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("22"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The complex-script size 24 is 12 pt, one point larger than the Latin size above.
        output.WriteStartElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("24"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The w:lang element carries three attributes in one element: the default language, the
        // East Asian language and the bidirectional language.
        output.WriteStartElementUnchecked("w", "lang", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("EN-US"); output.WriteEndAttributeUnchecked();
        // East Asian text is given the same EN-US value as the default language, so only the bidi
        // attribute differs.
        output.WriteStartAttributeUnchecked("w", "fareast", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("EN-US"); output.WriteEndAttributeUnchecked();
        // The bidi language only applies to right-to-left runs, so Latin text keeps EN-US whatever
        // is set here.
        output.WriteStartAttributeUnchecked("w", "bidi", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("AR-SA"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "lang", "http://schemas.microsoft.com/office/word/2003/wordml");
        // This end call closes the rPr and the next closes the whole Normal style. The first uses
        // the unchecked named form and the second the checked argument-less form, to match how
        // each was opened.
        output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElement();
        // Heading3 is a paragraph style that inherits from Normal and adds its own paragraph and
        // run properties.
        output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("paragraph"); output.WriteEndAttributeUnchecked();
        // The styleId is the key that pStyle, basedOn and next refer to, while w:name and
        // wx:uiName are only display names, so renaming the id means changing every reference to
        // it.
        output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Heading3"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // w:name holds the lower-case built-in name heading 3, while wx:uiName below holds the
        // capitalised label Heading 3.
        output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("heading 3"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint"); output.WriteStringUnchecked("Heading 3"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        // Through basedOn, Heading3 takes Normal's font and languages. It replaces only the sizes
        // it sets in its own rPr and adds bold.
        output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Normal"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        // next names the style given to the paragraph typed after a Heading3 paragraph, so that
        // paragraph does not stay a heading.
        output.WriteStartElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Both headings hand over to a BodyText style on the next paragraph, but that style is not
        // written in this block.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("BodyText"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The pPr block holds the paragraph-level settings: the style reference, keep-with-next,
        // keep-lines, spacing and outline level.
        output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        // pStyle repeats the style's own id, Heading3, inside its paragraph properties.
        output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Heading3"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        // keepNext and keepLines stop a heading from being split across pages or left alone at the
        // bottom of a page, away from the text that follows it.
        output.WriteStartElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Each of these elements is written with no w:val, and presence alone turns the property
        // on.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        // w:spacing carries both before and after on the same element, so the two attributes must
        // be written before its StartElementContentUnchecked.
        output.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Spacing is in twips, so 240 before and 120 after give 12 pt above and 6 pt below the
        // heading.
        output.WriteStartAttributeUnchecked("w", "before", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("240"); output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("120"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        // outlineLvl is what makes Heading3 paragraphs appear as headings in the outline, not just
        // bold larger text.
        output.WriteStartElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Outline levels count from zero, so outlineLvl 2 places Heading3 at the third level of
        // the document outline and in the navigation pane.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("2"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        // This second rPr holds the heading's run properties and overrides the matching values
        // inherited from Normal.
        output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        // w:b with no val turns bold on for Latin text, and w:b-cs right after does the same for
        // complex-script text.
        output.WriteStartElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Both bold flags are set, so headings are bold whichever script a run uses.
        output.WriteStartElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Heading3 is 14 pt (28 half-points) for Latin text but 13 pt (26) for complex-script
        // text.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("28"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        // At 26 half-points the complex-script heading is 13 pt, which is 1 pt smaller than its
        // Latin size. In Normal the complex-script size was the larger one.
        output.WriteStartElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("26"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElement();
        // Heading4 repeats the Heading3 structure element for element. It differs only in id,
        // names, outline level and sizes, so a change to a shared setting such as spacing or keep
        // flags has to be made in both blocks.
        output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("paragraph"); output.WriteEndAttributeUnchecked();
        // The id Heading4 is what paragraphs refer to in their pStyle, and this style's own pStyle
        // below repeats it.
        output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Heading4"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        // As with Heading3, w:name uses the lower-case built-in name and wx:uiName the capitalised
        // label.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("heading 4"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint"); output.WriteStringUnchecked("Heading 4"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        // Heading4 is also based directly on Normal, not on Heading3. It inherits nothing from the
        // Heading3 block above.
        output.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Normal"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The next style is BodyText, the same as for Heading3.
        output.WriteStartElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("BodyText"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        // The pStyle value must match this style's styleId, Heading4.
        output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Heading4"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Spacing is identical to Heading3: 240 twips (12 pt) before and 120 twips (6 pt) after.
        output.WriteStartAttributeUnchecked("w", "before", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("240"); output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("120"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Heading4 sits one outline level below Heading3 and drops to 12 pt (24 half-points) for
        // both scripts.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("3"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The run properties again set bold for both scripts and then the two sizes.
        output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        // 24 half-points gives 12 pt, which is 1 pt above Normal's 11 pt Latin size.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("24"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The complex-script size 24 equals Normal's complex-script size, so Heading4
        // complex-script text is set off from body text only by bold.
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("24"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElement();
        // The last style is a character style, not a paragraph style. It has no rPr, so it adds no
        // formatting of its own.
        output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        // DefaultParagraphFont is the default character style, and semiHidden keeps it out of the
        // normal style list in the Word user interface.
        output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("character"); output.WriteEndAttributeUnchecked();
        // With Normal flagged as the default paragraph style and this one as the default character
        // style, each style type has exactly one default.
        output.WriteStartAttributeUnchecked("w", "default", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("on"); output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("DefaultParagraphFont"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The display name contains spaces while the styleId written above does not; references
        // use the id.
        output.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); output.WriteStringUnchecked("Default Paragraph Font"); output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        // semiHidden is written as an empty element with no val, which turns the flag on.
        output.WriteStartElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
        // This closes the fourth and last w:style. Any further style would have to be added before
        // the WriteBaseStyles call so it lands inside the same group.
        output.WriteEndElement();
        // WriteBaseStyles writes whatever comes after the style definitions, so it has to run only
        // after the last style element has been closed.
        WriteBaseStyles(runtime);
    }
    /// <summary>
    /// Picks the page setup for the chosen orientation and paper size and passes it to
    /// WriteSectionProperties, with the given node as the context.
    /// </summary>
    private static void WritePageSetup(XmlQueryRuntime runtime, XPathNavigator context)
    {
        // Each branch returns straight after its WriteSectionProperties call, so exactly one page
        // setup is written for each call of this method.
        if (string.Equals((orientation(runtime)).Value, "Portrait") && string.Equals((paperSize(runtime)).Value, "A4"))
        {
            // The dimensions are in twips, where 1440 twips are one inch. For A4 the first two
            // values are 11907 by 16840, and the landscape A4 branch passes the same pair in the
            // other order.
            WriteSectionProperties(runtime, context, 11907, 16840, "", "9", 1928, 1264, 1928, 1264, 1208, 1208);
            // The return keeps the later tests from running. Without it, a matching call would
            // also reach the unconditional fallback at the end and write a second page setup.
            return;
        }
        // orientation and paperSize are read again for every test. string.Equals compares
        // ordinally and case-sensitively, so values such as portrait or a4, or a null Value, match
        // no branch and reach the fallback.
        if (string.Equals((orientation(runtime)).Value, "Portrait") && string.Equals((paperSize(runtime)).Value, "Legal"))
        {
            // Legal is 12240 by 20160 twips, which is 8.5 by 14 inches. This branch gives one-inch
            // margins (1440) all round and 720 (half an inch) for the last two values.
            WriteSectionProperties(runtime, context, 12240, 20160, "", "5", 1440, 1440, 1440, 1440, 720, 720);
            // Without this return, Portrait Legal would fall through to the default call and write
            // a second setup.
            return;
        }
        // Landscape Letter passes 15840 by 12240, which is 11 by 8.5 inches, the fallback page
        // with its first two values swapped.
        if (string.Equals((orientation(runtime)).Value, "Landscape") && string.Equals((paperSize(runtime)).Value, "Letter"))
        {
            // Landscape branches swap the first two values and pass "landscape" as the orientation
            // string. On Letter they also cut two of the margins from 1440 to 720.
            WriteSectionProperties(runtime, context, 15840, 12240, "landscape", "1", 1440, 720, 1440, 720, 720, 720);
            // Portrait Letter has no test of its own. Only the five combinations tested here
            // return early, and everything else, Portrait Letter included, ends in the final call.
            return;
        }
        // Landscape A4 passes the same quoted code string, 9, as portrait A4. Each paper size
        // keeps one code string across both orientations: 9 for A4, 5 for Legal, 1 for Letter.
        if (string.Equals((orientation(runtime)).Value, "Landscape") && string.Equals((paperSize(runtime)).Value, "A4"))
        {
            // Landscape A4 reuses the portrait A4 margin values in a different order and lowers
            // the last two, from 1208 to 544.
            WriteSectionProperties(runtime, context, 16840, 11907, "landscape", "9", 1264, 1208, 1264, 1208, 544, 544);
            // In the portrait A4 call 1928 comes first and 1264 second. Here 1264 leads and 1208
            // takes the second and fourth places, and the last pair drops to 544, about 0.38 inch.
            return;
        }
        // This is the last explicit combination. Any other orientation value, such as an empty
        // string, never matches and uses the fallback.
        if (string.Equals((orientation(runtime)).Value, "Landscape") && string.Equals((paperSize(runtime)).Value, "Legal"))
        {
            // Landscape Legal is 20160 by 12240, which is the portrait Legal size with the two
            // values swapped.
            WriteSectionProperties(runtime, context, 20160, 12240, "landscape", "5", 1440, 720, 1440, 720, 720, 720);
            // Returning here keeps the fallback below from writing a second page setup after the
            // Legal one.
            return;
        }
        // This is the fallback for every unmatched combination: 12240 by 15840 twips (8.5 by 11
        // inches) with an empty orientation string, the same sizes and margins the Portrait Letter
        // case would need.
        WriteSectionProperties(runtime, context, 12240, 15840, "", "1", 1440, 1440, 1440, 1440, 720, 720);
    }
}
