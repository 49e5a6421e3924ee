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
    private static void WriteHeadingStyles(XmlQueryRuntime n)
    {
        XmlQueryOutput r = n.Output;
        // Each top-level element repeats the full set of namespace declarations so that it carries
        // every prefix the document uses, whatever context it is written into.
        r.WriteStartElement("w", "versionOfBuiltInStylenames", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("4"); r.WriteEndAttributeUnchecked();
        r.WriteEndElement();
        r.WriteStartElement("w", "latentStyles", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        r.WriteStartAttributeUnchecked("w", "defLockedState", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("off"); r.WriteEndAttributeUnchecked();
        // The latent style count is a fixed number, so it never changes with the data being
        // exported.
        r.WriteStartAttributeUnchecked("w", "latentStyleCount", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("156"); r.WriteEndAttributeUnchecked();
        r.WriteEndElement();
        r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("paragraph"); r.WriteEndAttributeUnchecked();
        // Normal is flagged as the default paragraph style, and both heading styles name it in
        // basedOn, so its run properties are what the headings inherit unless they override them.
        r.WriteStartAttributeUnchecked("w", "default", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("on"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Normal"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Normal"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("wx", "font", "http://schemas.microsoft.com/office/word/2003/auxHint");
        // Sizes in WordprocessingML are in half-points, so sz 22 is 11 pt body text and sz-cs 24
        // is 12 pt for complex-script runs.
        r.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint"); r.WriteStringUnchecked("Times New Roman"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("wx", "font", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("22"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("24"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "lang", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("EN-US"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "fareast", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("EN-US"); r.WriteEndAttributeUnchecked();
        // The bidi language only applies to right-to-left runs, so Latin text keeps EN-US whatever
        // is set here.
        r.WriteStartAttributeUnchecked("w", "bidi", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("AR-SA"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "lang", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElement();
        r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("paragraph"); r.WriteEndAttributeUnchecked();
        // The styleId is the key that pStyle, basedOn and next refer to, while w:name and
        // wx:uiName are only display names, so renaming the id means changing every reference to
        // it.
        r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Heading3"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("heading 3"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint"); r.WriteStringUnchecked("Heading 3"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Normal"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Both headings hand over to a BodyText style on the next paragraph, but that style is not
        // written in this block.
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("BodyText"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Heading3"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        // keepNext and keepLines stop a heading from being split across pages or left alone at the
        // bottom of a page, away from the text that follows it.
        r.WriteStartElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Spacing is in twips, so 240 before and 120 after give 12 pt above and 6 pt below the
        // heading.
        r.WriteStartAttributeUnchecked("w", "before", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("240"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("120"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Outline levels count from zero, so outlineLvl 2 places Heading3 at the third level of
        // the document outline and in the navigation pane.
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("2"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Heading3 is 14 pt (28 half-points) for Latin text but 13 pt (26) for complex-script
        // text.
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("28"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("26"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElement();
        r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("paragraph"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Heading4"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("heading 4"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteStartAttributeUnchecked("wx", "val", "http://schemas.microsoft.com/office/word/2003/auxHint"); r.WriteStringUnchecked("Heading 4"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("wx", "uiName", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteStartElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Normal"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "basedOn", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("BodyText"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "next", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Heading4"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "keepNext", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "keepLines", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "before", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("240"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "after", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("120"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "spacing", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Heading4 sits one outline level below Heading3 and drops to 12 pt (24 half-points) for
        // both scripts.
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("3"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "outlineLvl", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "b", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "b-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("24"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("24"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "sz-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElement();
        r.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteNamespaceDeclarationUnchecked("v", "urn:schemas-microsoft-com:vml");
        r.WriteNamespaceDeclarationUnchecked("w10", "urn:schemas-microsoft-com:office:word");
        r.WriteNamespaceDeclarationUnchecked("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        r.WriteNamespaceDeclarationUnchecked("aml", "http://schemas.microsoft.com/aml/2001/core");
        r.WriteNamespaceDeclarationUnchecked("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        r.WriteNamespaceDeclarationUnchecked("o", "urn:schemas-microsoft-com:office:office");
        r.WriteNamespaceDeclarationUnchecked("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        // DefaultParagraphFont is the default character style, and semiHidden keeps it out of the
        // normal style list in the Word user interface.
        r.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("character"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "default", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("on"); r.WriteEndAttributeUnchecked();
        r.WriteStartAttributeUnchecked("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("DefaultParagraphFont"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteStartElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml"); r.WriteStringUnchecked("Default Paragraph Font"); r.WriteEndAttributeUnchecked();
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "name", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteStartElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.StartElementContentUnchecked();
        r.WriteEndElementUnchecked("w", "semiHidden", "http://schemas.microsoft.com/office/word/2003/wordml");
        r.WriteEndElement();
        // WriteBaseStyles writes whatever comes after the style definitions, so it has to run only
        // after the last style element has been closed.
        WriteBaseStyles(n);
    }
    /// <summary>
    /// Picks the page setup for the chosen orientation and paper size and passes it to
    /// WriteSectionProperties, with node r as the context.
    /// </summary>
    private static void WritePageSetup(XmlQueryRuntime n, XPathNavigator r)
    {
        XmlQueryOutput y = n.Output;
        // Each branch returns straight after its WriteSectionProperties call, so exactly one page
        // setup is written for each call of this method.
        if (string.Equals((orientation(n)).Value, "Portrait") && string.Equals((paperSize(n)).Value, "A4"))
        {
            // The dimensions are in twips, where 1440 twips are one inch. For A4 the first two
            // values are 11907 by 16840, and the landscape A4 branch passes the same pair in the
            // other order.
            WriteSectionProperties(n, r, 11907, 16840, "", "9", 1928, 1264, 1928, 1264, 1208, 1208);
            return;
        }
        if (string.Equals((orientation(n)).Value, "Portrait") && string.Equals((paperSize(n)).Value, "Legal"))
        {
            // Legal is 12240 by 20160 twips, which is 8.5 by 14 inches. This branch gives one-inch
            // margins (1440) all round and 720 (half an inch) for the last two values.
            WriteSectionProperties(n, r, 12240, 20160, "", "5", 1440, 1440, 1440, 1440, 720, 720);
            return;
        }
        if (string.Equals((orientation(n)).Value, "Landscape") && string.Equals((paperSize(n)).Value, "Letter"))
        {
            // Landscape branches swap the first two values and pass "landscape" as the orientation
            // string. On Letter they also cut two of the margins from 1440 to 720.
            WriteSectionProperties(n, r, 15840, 12240, "landscape", "1", 1440, 720, 1440, 720, 720, 720);
            return;
        }
        if (string.Equals((orientation(n)).Value, "Landscape") && string.Equals((paperSize(n)).Value, "A4"))
        {
            // Landscape A4 reuses the portrait A4 margin values in a different order and lowers
            // the last two, from 1208 to 544.
            WriteSectionProperties(n, r, 16840, 11907, "landscape", "9", 1264, 1208, 1264, 1208, 544, 544);
            return;
        }
        if (string.Equals((orientation(n)).Value, "Landscape") && string.Equals((paperSize(n)).Value, "Legal"))
        {
            // Landscape Legal is 20160 by 12240, which is the portrait Legal size with the two
            // values swapped.
            WriteSectionProperties(n, r, 20160, 12240, "landscape", "5", 1440, 720, 1440, 720, 720, 720);
            return;
        }
        // This is the fallback for every unmatched combination: 12240 by 15840 twips (8.5 by 11
        // inches) with an empty orientation string, the same sizes and margins the Portrait Letter
        // case would need.
        WriteSectionProperties(n, r, 12240, 15840, "", "1", 1440, 1440, 1440, 1440, 720, 720);
    }
}
