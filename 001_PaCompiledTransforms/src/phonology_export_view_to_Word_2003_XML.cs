using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.Schema;

///<summary>
///Compiled Stylesheet for phonology_export_view_to_Word_2003_XML.xsl stylesheet.
///</summary>
[GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class phonology_export_view_to_Word_2003_XML
{
    private static void ProcessRun(XmlQueryRuntime runtime, XPathNavigator context, IList<XPathNavigator> classNodes)
    {
        XmlQueryItemSequence styleArgument = default(XmlQueryItemSequence);
        ContentIterator styledChildren = default(ContentIterator), plainChildren = default(ContentIterator), highlightedChildren = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        bool isHighlighted = false;
        for (int index = 0; index < classNodes.Count; index++)
        {
            if (string.Equals(classNodes[index].Value, "highlighted"))
            {
                isHighlighted = true;
                break;
            }
        }

        if (!isHighlighted)
        {
            string firstClass = classNodes.Count > 0 ? classNodes[0].Value : "";
            if (string.Equals( XsltFunctions.Substring(firstClass, XsltConvert.ToDouble(firstClass.Length) - 12 + 1)," highlighted"))
            {
                runtime.StartRtfConstruction(@"file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_export_view_to_Word_2003_XML.xsl", out output);
                
                styleArgument = XmlQueryItemSequence.CreateOrReuse(styleArgument, XmlILStorageConverter.StringToAtomicValue( XsltFunctions.SubstringBefore(firstClass, " highlighted"),1, runtime));
                nu(runtime, styleArgument);
                XPathNavigator styleName = runtime.EndRtfConstruction(out output);
                output.WriteStartElement("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
                output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
                output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
                output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
                output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
                output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                if (!string.Equals(styleName.Value,""))
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked(styleName.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                output.WriteStartElement("w", "highlight", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked( XsltConvert.ToString( highlight_val(runtime)));
                output.WriteEndAttributeUnchecked();
                output.WriteEndElement();
                output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                styledChildren.Create( context);
                while (true)
                {
                    if (!styledChildren.MoveNext())
                    {
                        break;
                    }
                    ox(runtime, styledChildren.Current);
                }
                output.WriteEndElement();
            }
            else
            {
                runtime.StartRtfConstruction(@"file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_export_view_to_Word_2003_XML.xsl", out output);
                
                nu( runtime,XmlILStorageConverter.NavigatorsToItems( classNodes));
                XPathNavigator styleName = runtime.EndRtfConstruction(out output);
                output.WriteStartElement("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
                output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
                output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
                output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
                output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
                output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
                output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
                output.WriteStartElement("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
                if (!string.Equals(styleName.Value,""))
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked(styleName.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
                output.WriteEndElement();
                plainChildren.Create( context);
                while (true)
                {
                    if (!plainChildren.MoveNext())
                    {
                        break;
                    }
                    ox(runtime, plainChildren.Current);
                }
                output.WriteEndElement();
            }
        }
        else
        {
            output.WriteStartElement("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("w", "highlight", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked( XsltConvert.ToString( highlight_val(runtime)));
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "highlight", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
            highlightedChildren.Create( context);
            while (true)
            {
                if (!highlightedChildren.MoveNext())
                {
                    break;
                }
                ox(runtime, highlightedChildren.Current);
            }
            output.WriteEndElement();
        }
    }

    private static void ProcessPortionText(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        XmlQueryRuntime callRuntime = runtime;
        XPathNavigator callContext = context;
        XmlQueryNodeSequence classNodes = default(XmlQueryNodeSequence);
        classNodes =  XmlQueryNodeSequence.CreateOrReuse( classNodes);
        XmlQueryNodeSequence target = classNodes;
        XPathNavigator classAttribute = default(XPathNavigator);
        classAttribute = SyncToNavigator(classAttribute, context);
        if (classAttribute.MoveToAttribute( runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)))
        {
            target.AddClone(classAttribute);
            target = classNodes;
        }
        ProcessRun(callRuntime, callContext, classNodes);
    }

    private static void ProcessPortionAnalysis(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        children.Create( context);
        while (true)
        {
            if (!children.MoveNext())
            {
                break;
            }
            ox(runtime, children.Current);
        }
    }

    private static void ProcessPlainText(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        children.Create( context);
        while (true)
        {
            if (!children.MoveNext())
            {
                break;
            }
            ox(runtime, children.Current);
        }
    }

    private static void ProcessEmphasisText(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStringUnchecked("Strong");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        nf(runtime, context);
        output.WriteEndElement();
    }

    private static void ProcessEmphasisUnderlinedText(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStringUnchecked("Emphasis");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("w", "rStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElementUnchecked("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        nf(runtime, context);
        output.WriteEndElement();
    }

    private static void ProcessPlainAnalysis(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        children.Create( context);
        while (true)
        {
            if (!children.MoveNext())
            {
                break;
            }
            ox(runtime, children.Current);
        }
    }

    private static void ProcessPlainAnalysisUnderlined(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        children.Create( context);
        while (true)
        {
            if (!children.MoveNext())
            {
                break;
            }
            ox(runtime, children.Current);
        }
    }

    private static void ProcessTable(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XPathNavigator detailsClass = default(XPathNavigator), listClass = default(XPathNavigator), chartClass = default(XPathNavigator), distributionClass = default(XPathNavigator), tableWidth = default(XPathNavigator);
        DescendantIterator columnCheck = default(DescendantIterator), columns = default(DescendantIterator);
        XPathNavigator columnWidth = default(XPathNavigator), percentWidth = default(XPathNavigator), widthText = default(XPathNavigator), widthLength = default(XPathNavigator), parentNode = default(XPathNavigator), parentWidth = default(XPathNavigator), pixelCheck = default(XPathNavigator), styleCheck = default(XPathNavigator), styleStart = default(XPathNavigator), stylePercent = default(XPathNavigator), pixelWidth = default(XPathNavigator);
        ContentIterator children = default(ContentIterator);
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("w", "tbl", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
        output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
        output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
        output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
        output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
        output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
        output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        detailsClass = SyncToNavigator(detailsClass, context);
        if (detailsClass.MoveToAttribute( runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) && string.Equals(detailsClass.Value,"details"))
        {
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("w", "tblStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("TableDetails");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tblStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartElementUnchecked("w", "tblLook", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("01E0");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("w", "tblLook", "http://schemas.microsoft.com/office/word/2003/wordml");
        }
        else
        {
            listClass = SyncToNavigator(listClass, context);
            if (listClass.MoveToAttribute( runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) && string.Equals(listClass.Value,"list"))
            {
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("w", "tblStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("TableList");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "tblStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartElementUnchecked("w", "tblLook", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                output.WriteStringUnchecked("01E0");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("w", "tblLook", "http://schemas.microsoft.com/office/word/2003/wordml");
            }
            else
            {
                chartClass = SyncToNavigator(chartClass, context);
                bool isChart = XsltFunctions.StartsWith( chartClass.MoveToAttribute( runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) ? chartClass.Value : "","CV chart");
                if (!isChart)
                {
                    distributionClass = SyncToNavigator(distributionClass, context);
                    isChart = distributionClass.MoveToAttribute( runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) && string.Equals(distributionClass.Value,"distribution chart");
                }
                
                if (isChart)
                {
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("w", "tblStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked("TableChart");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "tblStyle", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartElementUnchecked("w", "tblLook", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStartAttributeUnchecked("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
                    output.WriteStringUnchecked("01E0");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("w", "tblLook", "http://schemas.microsoft.com/office/word/2003/wordml");
                }
            }
        }
        tableWidth = SyncToNavigator(tableWidth, context);
        if (tableWidth.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) && string.Equals(tableWidth.Value,"100%"))
        {
            output.WriteStartElement("w", "tblW", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("5000");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("pct");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        else
        {
            output.WriteStartElement("w", "tblW", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("0");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStringUnchecked("auto");
            output.WriteEndAttributeUnchecked();
            output.WriteEndElement();
        }
        output.WriteEndElementUnchecked("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        columnCheck.Create(context, runtime.GetNameFilter( 5), false);
        if (columnCheck.MoveNext())
        {
            output.WriteStartElement("w", "tblGrid", "http://schemas.microsoft.com/office/word/2003/wordml");
            columns.Create(context, runtime.GetNameFilter( 5), false);
            while (true)
            {
                if (!columns.MoveNext())
                {
                    break;
                }
                columnWidth = SyncToNavigator(columnWidth, columns.Current);
                bool hasPercentWidth = false;
                if (columnWidth.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)))
                {
                    percentWidth = SyncToNavigator(percentWidth, columns.Current);
                    hasPercentWidth = XsltFunctions.Contains(percentWidth.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) ? percentWidth.Value : "", "%");
                }
                if (hasPercentWidth)
                {
                    XsltLibrary library = runtime.XsltFunctions;
                    widthText = SyncToNavigator(widthText, columns.Current);
                    string width = widthText.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) ? widthText.Value : "";
                    widthLength = SyncToNavigator(widthLength, columns.Current);
                    double fraction = XsltConvert.ToDouble( library.FormatNumberStatic( XsltConvert.ToDouble( XsltFunctions.Substring(width, 1, XsltConvert.ToDouble( (widthLength.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) ? widthLength.Value : "").Length) - 1)), oz(runtime)))/100;
                    parentNode = SyncToNavigator(parentNode, columns.Current);
                    bool parentHasWidth = false;
                    if (parentNode.MoveToParent())
                    {
                        parentWidth = SyncToNavigator(parentWidth, parentNode);
                        parentHasWidth = parentWidth.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3));
                    }
                    if (parentHasWidth)
                    {
                        output.WriteStartElement("w", "gridCol", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked( XsltConvert.ToString( XsltFunctions.Round(fraction*11220)));
                        output.WriteEndAttributeUnchecked();
                        output.WriteEndElement();
                    }
                    else
                    {
                        output.WriteStartElement("w", "gridCol", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStringUnchecked( XsltConvert.ToString( XsltFunctions.Round(fraction*9576)));
                        output.WriteEndAttributeUnchecked();
                        output.WriteEndElement();
                    }
                }
                else
                {
                    pixelCheck = SyncToNavigator(pixelCheck, columns.Current);
                    if (!pixelCheck.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)))
                    {
                        bool hasPercentStyle = false;
                        styleCheck = SyncToNavigator(styleCheck, columns.Current);
                        if (styleCheck.MoveToAttribute( runtime.GetAtomizedName(15), runtime.GetAtomizedName(3)))
                        {
                            styleStart = SyncToNavigator(styleStart, columns.Current);
                            if (XsltFunctions.StartsWith(styleStart.MoveToAttribute( runtime.GetAtomizedName(15), runtime.GetAtomizedName(3)) ? styleStart.Value : "","width: "))
                            {
                                stylePercent = SyncToNavigator(stylePercent, columns.Current);
                                hasPercentStyle = XsltFunctions.Contains(stylePercent.MoveToAttribute( runtime.GetAtomizedName(15), runtime.GetAtomizedName(3)) ? stylePercent.Value : "","%;");
                            }
                        }
                        if (hasPercentStyle)
                        {
                            output.WriteStartElement("w", "gridCol", "http://schemas.microsoft.com/office/word/2003/wordml");
                            output.WriteEndElement();
                        }
                        else
                        {
                            output.WriteStartElement("w", "gridCol", "http://schemas.microsoft.com/office/word/2003/wordml");
                            output.WriteEndElement();
                        }
                    }
                    else
                    {
                        output.WriteStartElement("w", "gridCol", "http://schemas.microsoft.com/office/word/2003/wordml");
                        output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
                        pixelWidth = SyncToNavigator(pixelWidth, columns.Current);
                        output.WriteStringUnchecked( XsltConvert.ToString( XsltConvert.ToDouble( pixelWidth.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) ? pixelWidth.Value : "")*15));
                        output.WriteEndAttributeUnchecked();
                        output.WriteEndElement();
                    }
                }
            }
            output.WriteEndElement();
        }
        children.Create( context);
        while (true)
        {
            if (!children.MoveNext())
            {
                break;
            }
            ox(runtime, children.Current);
        }
        output.WriteEndElement();
    }
}
