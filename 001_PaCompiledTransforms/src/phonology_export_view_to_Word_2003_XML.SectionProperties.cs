public static partial class phonology_export_view_to_Word_2003_XML {
    /// <summary>
    /// Writes one w:sectPr: an odd-page header holding the title field, orientation-dependent tabs,
    /// and a PAGE field. It then hands the page size and margins to WriteFooterAndPageLayout
    /// before closing the section.
    /// </summary>
    private static void WriteSectionProperties(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, double sectPr_pgSz_w, double sectPr_pgSz_h, string sectPr_pgSz_orient, string sectPr_pgSz_code, double sectPr_pgMar_top, double sectPr_pgMar_right, double sectPr_pgMar_bottom, double sectPr_pgMar_left, double sectPr_pgMar_header, double sectPr_pgMar_footer) {
        System.Xml.Xsl.Runtime.ElementContentIterator dataRoots = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator navigator = null;
        System.Xml.Xsl.Runtime.ElementContentIterator scripts = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator docNames = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.XmlQueryOutput output;
        output = runtime.Output;
        // The start tag is written with the checked call, and each namespace declaration must come
        // before StartElementContentUnchecked. Once content has started, no more declarations or
        // attributes can be added to w:sectPr. The prefixes declared here are in scope for every
        // element nested under it, including whatever WriteFooterAndPageLayout writes.
        output.WriteStartElement("w", "sectPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        // From here on only the Unchecked writer calls are used, so the nesting must be kept
        // correct by hand. Every WriteStartElementUnchecked below has a matching
        // WriteEndElementUnchecked with the same prefix, local name and namespace.
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "hdr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStringUnchecked("odd");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The header holds a single paragraph styled Header, containing the title field, the tab
        // run and the page-number field, in that order.
        output.WriteStartElementUnchecked("w", "p", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStringUnchecked("Header");
        output.WriteEndAttributeUnchecked();
        // Calling StartElementContentUnchecked and then ending straight away leaves w:pStyle with
        // only its w:val attribute and no children. The same pattern produces the empty w:noProof
        // and w:tab elements further down.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "pStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        // This is a simple field, so its instruction is an attribute. The run nested inside holds
        // the text shown until Word recalculates the field, and that text is the docName found by
        // the search below.
        output.WriteStartElementUnchecked("w", "fldSimple", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "instr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStringUnchecked(" DOCPROPERTY  Title  \\* MERGEFORMAT ");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "noProof", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "noProof", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        // w:t is opened before the search runs, so whatever the search finds is written straight
        // into this text element.
        output.WriteStartElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        // The search always starts from the root of the context's document, not from the context
        // node itself. So the title is the same wherever this section is written.
        navigator = SyncToNavigator(navigator, context);
        navigator.MoveToRoot();
        // dataRoots walks the element children of the root that match atomized names 21 and 1. For
        // each of them, scripts and docNames go two levels deeper using names 9 and 10.
        dataRoots.Create(navigator, runtime.GetAtomizedName(21), runtime.GetAtomizedName(1));
        // If no match exists at any level, docName stays empty and the field's cached text is an
        // empty w:t.
        string docName = "";
        bool found = false;
        // The break only leaves the inner loop, so the found flag is what stops the outer loop
        // after the first hit. Example: the first root child has no matching grandchild and the
        // second has two. The inner search then moves on to the second root child, takes the first
        // of its two matches and stops.
        while (!found && dataRoots.MoveNext()) {
            scripts.Create(dataRoots.Current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
            while (scripts.MoveNext()) {
                docNames.Create(scripts.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
                // Only the first matching element under each scripts node is checked. If there is
                // none, the inner loop moves to the next scripts node.
                if (docNames.MoveNext()) {
                    // XPathNavigator.Value on an element is the concatenation of all its
                    // descendant text.
                    docName = docNames.Current.Value;
                    found = true;
                    break;
                }
            }
        }
        output.WriteStringUnchecked(docName);
        output.WriteEndElementUnchecked("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "fldSimple", "http://schemas.microsoft.com/office/word/2003/wordml");
        // This run always writes one tab. Landscape adds a second tab, and Landscape with Legal
        // paper adds a third. Portrait with Legal gets one tab, because the paper-size test is
        // nested inside the orientation test.
        output.WriteStartElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
        // string.Equals is an exact, case-sensitive ordinal comparison, so a value such as
        // "landscape" takes the one-tab path.
        if (string.Equals(orientation(runtime).Value, "Landscape")) {
            output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            if (string.Equals(paperSize(runtime).Value, "Legal")) {
                output.WriteStartElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "tab", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
        }
        output.WriteEndElementUnchecked("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
        // Unlike the title, the page number is a complex field built from separate runs: begin,
        // the instruction text, separate, the cached result, then end. Word needs this exact order
        // to pair the field characters.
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
        // The spaces around PAGE are part of the instruction text and are written exactly as
        // given.
        output.WriteStringUnchecked(" PAGE ");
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
        // The fixed "1" is only the cached result shown until Word updates the field. Each page
        // then displays its own number.
        output.WriteStringUnchecked("1");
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
        // Closing the paragraph and the header here means the footer and layout elements written
        // next become siblings of w:hdr inside w:sectPr, not children of it.
        output.WriteEndElementUnchecked("w", "p", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "hdr", "http://schemas.microsoft.com/office/word/2003/wordml");
        // The page arguments are passed in the reverse of this method's parameter order, after two
        // literal values, 720 and 0. Any change to the parameters of either method has to keep the
        // two orders matched.
        WriteFooterAndPageLayout(runtime, 720, 0, sectPr_pgMar_footer, sectPr_pgMar_header, sectPr_pgMar_left, sectPr_pgMar_bottom, sectPr_pgMar_right, sectPr_pgMar_top, sectPr_pgSz_code, sectPr_pgSz_orient, sectPr_pgSz_h, sectPr_pgSz_w);
        // The checked WriteEndElement closes the w:sectPr opened at the start of this method. It
        // must run last, after WriteFooterAndPageLayout has returned, so that the footer and
        // layout elements end up inside the section.
        output.WriteEndElement();
    }
}
