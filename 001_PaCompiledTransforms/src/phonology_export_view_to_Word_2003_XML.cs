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
    static Type[] ebTypes;

    static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorThere)
    {
        if (navigatorThis != null && navigatorThis.MoveTo(navigatorThere))
            return navigatorThis;
        return navigatorThere.Clone();
    }

    static void Execute(XmlQueryRuntime runtime)
    {
        Root(runtime);
    }

    static void Root(XmlQueryRuntime runtime)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        ApplyTemplates(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }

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
                WriteClassStyleId(runtime, styleArgument);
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
                    ApplyTemplates(runtime, styledChildren.Current);
                }
                output.WriteEndElement();
            }
            else
            {
                runtime.StartRtfConstruction(@"file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_export_view_to_Word_2003_XML.xsl", out output);
                
                WriteClassStyleId( runtime,XmlILStorageConverter.NavigatorsToItems( classNodes));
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
                    ApplyTemplates(runtime, plainChildren.Current);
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
                ApplyTemplates(runtime, highlightedChildren.Current);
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
            ApplyTemplates(runtime, children.Current);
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
            ApplyTemplates(runtime, children.Current);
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
        WriteText(runtime, context);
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
        WriteText(runtime, context);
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
            ApplyTemplates(runtime, children.Current);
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
            ApplyTemplates(runtime, children.Current);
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
                    widthText = SyncToNavigator(widthText, columns.Current);
                    string width = widthText.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) ? widthText.Value : "";
                    widthLength = SyncToNavigator(widthLength, columns.Current);
                    double fraction = XsltConvert.ToDouble( runtime.XsltFunctions.FormatNumberStatic( XsltConvert.ToDouble( XsltFunctions.Substring(width, 1, XsltConvert.ToDouble( (widthLength.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3)) ? widthLength.Value : "").Length) - 1)), DecimalFormatter(runtime)))/100;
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
                            // "width: NN%;" gives w:w from the percentage, as the @width branch does.
                            XPathNavigator styleText = SyncToNavigator(null, columns.Current), styleParent = SyncToNavigator(null, columns.Current);
                            string stylePercentText = XsltFunctions.SubstringBefore(XsltFunctions.SubstringAfter(styleText.MoveToAttribute( runtime.GetAtomizedName(15), runtime.GetAtomizedName(3)) ? styleText.Value : "", "width: "), "%;");
                            double styleFraction = XsltConvert.ToDouble( runtime.XsltFunctions.FormatNumberStatic( XsltConvert.ToDouble(stylePercentText), DecimalFormatter(runtime)))/100;
                            bool styleParentHasWidth = styleParent.MoveToParent() && styleParent.MoveToAttribute( runtime.GetAtomizedName(13), runtime.GetAtomizedName(3));
                            output.WriteStartElement("w", "gridCol", "http://schemas.microsoft.com/office/word/2003/wordml");
                            output.WriteStartAttributeUnchecked("w", "w", "http://schemas.microsoft.com/office/word/2003/wordml");
                            output.WriteStringUnchecked( XsltConvert.ToString( XsltFunctions.Round(styleFraction*(styleParentHasWidth ? 11220 : 9576))));
                            output.WriteEndAttributeUnchecked();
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
            ApplyTemplates(runtime, children.Current);
        }
        output.WriteEndElement();
    }

    // Global parameters, each named as its method.
    private static IList<XPathItem> sectPr_type(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(0))
        {
            object parameter = runtime.ExternalContext.GetParameter("sectPr_type", "");
            // Default: '', so WriteFooterAndPageLayout writes no w:type.
            runtime.SetGlobalValue(0, parameter != null ? runtime.ChangeTypeXsltResult(0, parameter) : XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 1, runtime)));
        }
        return (IList<XPathItem>)runtime.GetGlobalValue(0);
    }

    private static IList<XPathItem> highlight_val(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(1))
        {
            object parameter = runtime.ExternalContext.GetParameter("highlight_val", "");
            // Default: Word's usual highlight colour.
            runtime.SetGlobalValue(1, parameter != null ? runtime.ChangeTypeXsltResult(0, parameter) : XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("yellow", 1, runtime)));
        }
        return (IList<XPathItem>)runtime.GetGlobalValue(1);
    }

    // $metadata = //div[@id='metadata']
    private static IList<XPathNavigator> metadata(XmlQueryRuntime runtime)
    {
        DescendantIterator divs = default(DescendantIterator);
        XPathNavigator root = null, idAttribute = null;
        if (!runtime.IsGlobalComputed(2))
        {
            XmlQueryNodeSequence result = XmlQueryNodeSequence.CreateOrReuse(null);
            root = SyncToNavigator(root, runtime.ExternalContext.DefaultDataSource);
            root.MoveToRoot();
            divs.Create(root, runtime.GetNameFilter(0), false);
            while (divs.MoveNext())
            {
                idAttribute = SyncToNavigator(idAttribute, divs.Current);
                if (idAttribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(idAttribute.Value, "metadata"))
                    result.AddClone(divs.Current);
            }
            runtime.SetGlobalValue(2, result);
        }
        return (IList<XPathNavigator>)runtime.GetGlobalValue(2);
    }

    // $nodes//X[@class=classValue], X being the elements of name filter `filter`: the step every other metadata global takes.
    private static IList<XPathNavigator> ClassedDescendants(XmlQueryRuntime runtime, IList<XPathNavigator> nodes, int filter, string classValue)
    {
        DescendantIterator elements = default(DescendantIterator);
        XPathNavigator classAttribute = null;
        XmlQueryNodeSequence result = XmlQueryNodeSequence.CreateOrReuse(null);
        for (int index = 0; index < nodes.Count; index++)
        {
            elements.Create(nodes[index], runtime.GetNameFilter(filter), false);
            while (elements.MoveNext())
            {
                classAttribute = SyncToNavigator(classAttribute, elements.Current);
                if (classAttribute.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) && string.Equals(classAttribute.Value, classValue))
                    result.AddClone(elements.Current);
            }
        }
        return result;
    }

    // $details = $metadata//ul[@class='details']
    private static IList<XPathNavigator> details(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(3))
            runtime.SetGlobalValue(3, ClassedDescendants(runtime, metadata(runtime), 1, "details"));
        return (IList<XPathNavigator>)runtime.GetGlobalValue(3);
    }

    // $formatting = $metadata//ul[@class='formatting'], the export options.
    private static IList<XPathNavigator> formatting(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(4))
            runtime.SetGlobalValue(4, ClassedDescendants(runtime, metadata(runtime), 1, "formatting"));
        return (IList<XPathNavigator>)runtime.GetGlobalValue(4);
    }

    // $orientation: a tree holding the text of $formatting//li[@class='orientation'] ('Portrait' or 'Landscape').
    private static XPathNavigator orientation(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(5))
        {
            IList<XPathNavigator> items = ClassedDescendants(runtime, formatting(runtime), 2, "orientation");
            runtime.SetGlobalValue(5, runtime.TextRtfConstruction(items.Count == 0 ? "" : items[0].Value, @"file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_export_view_to_Word_2003_XML.xsl"));
        }
        return (XPathNavigator)runtime.GetGlobalValue(5);
    }

    // $paperSize: a tree holding the text of $formatting//li[@class='paperSize'] ('Letter', 'A4' or 'Legal').
    private static XPathNavigator paperSize(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(6))
        {
            IList<XPathNavigator> items = ClassedDescendants(runtime, formatting(runtime), 2, "paperSize");
            runtime.SetGlobalValue(6, runtime.TextRtfConstruction(items.Count == 0 ? "" : items[0].Value, @"file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_export_view_to_Word_2003_XML.xsl"));
        }
        return (XPathNavigator)runtime.GetGlobalValue(6);
    }

    // $fileName = $details//li[@class='fileName']
    private static IList<XPathNavigator> fileName(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(7))
            runtime.SetGlobalValue(7, ClassedDescendants(runtime, details(runtime), 2, "fileName"));
        return (IList<XPathNavigator>)runtime.GetGlobalValue(7);
    }

    // $date = $details//li[@class='date']
    private static IList<XPathNavigator> date(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(8))
            runtime.SetGlobalValue(8, ClassedDescendants(runtime, details(runtime), 2, "date"));
        return (IList<XPathNavigator>)runtime.GetGlobalValue(8);
    }

    // $time = $details//li[@class='time']
    private static IList<XPathNavigator> time(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(9))
            runtime.SetGlobalValue(9, ClassedDescendants(runtime, details(runtime), 2, "time"));
        return (IList<XPathNavigator>)runtime.GetGlobalValue(9);
    }

    // $dateAndTime = $formatting//li[@class='dateAndTime'] ('true' shows the export date and time in the footer).
    private static IList<XPathNavigator> dateAndTime(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(10))
            runtime.SetGlobalValue(10, ClassedDescendants(runtime, formatting(runtime), 2, "dateAndTime"));
        return (IList<XPathNavigator>)runtime.GetGlobalValue(10);
    }

    // The decimal formatter ProcessTable reads column percentages through, with the picture '.00' as in the CSS class.
    private static double DecimalFormatter(XmlQueryRuntime runtime)
    {
        if (!runtime.IsGlobalComputed(11))
            runtime.SetGlobalValue(11, runtime.XsltFunctions.RegisterDecimalFormatter(".00", "Infinity", "NaN", ".,%‰0#;-"));
        return (double)runtime.GetGlobalValue(11);
    }

    /// <summary>
    /// Writes the character style id for a class: the class itself (WriteContentStyles writes a
    /// character style for every class a span carries).
    /// </summary>
    private static void WriteClassStyleId(XmlQueryRuntime runtime, IList<XPathItem> classValue)
    {
        runtime.Output.WriteString(XsltConvert.ToString(classValue));
    }

    /// <summary>
    /// Writes run text: a w:t holding the string value of the context node.
    /// </summary>
    private static void WriteText(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartElement("w", "t", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteString(context.Value);
        output.WriteEndElement();
    }

    /// <summary>
    /// The default-mode templates. "/" writes the document: w:wordDocument, its w:styles, and
    /// w:body with the content and, last, the section properties. Tables go to ProcessTable,
    /// classed spans to ProcessPortionText, strong and em to the emphasis runs, rows and cells to
    /// w:tr and w:tc, paragraphs and headings to w:p, text to runs. The head, the metadata div and
    /// columns write nothing; other elements pass their children on.
    /// </summary>
    private static void ApplyTemplates(XmlQueryRuntime runtime, XPathNavigator context)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        XPathNavigator attribute = null;
        if (context.NodeType == XPathNodeType.Root)
        {
            output.WriteStartElement("w", "wordDocument", "http://schemas.microsoft.com/office/word/2003/wordml");
            // Declared once here; the declarations every element below repeats are then dropped.
            output.WriteNamespaceDeclaration("v", "urn:schemas-microsoft-com:vml");
            output.WriteNamespaceDeclaration("w10", "urn:schemas-microsoft-com:office:word");
            output.WriteNamespaceDeclaration("sl", "http://schemas.microsoft.com/schemaLibrary/2003/core");
            output.WriteNamespaceDeclaration("aml", "http://schemas.microsoft.com/aml/2001/core");
            output.WriteNamespaceDeclaration("wx", "http://schemas.microsoft.com/office/word/2003/auxHint");
            output.WriteNamespaceDeclaration("o", "urn:schemas-microsoft-com:office:office");
            output.WriteNamespaceDeclaration("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            output.WriteStartElement("w", "styles", "http://schemas.microsoft.com/office/word/2003/wordml");
            WriteHeadingStyles(runtime);
            output.WriteEndElement();
            output.WriteStartElement("w", "body", "http://schemas.microsoft.com/office/word/2003/wordml");
            children.Create(context);
            while (children.MoveNext())
                ApplyTemplates(runtime, children.Current);
            // The section properties must be the body's last child.
            WritePageSetup(runtime, context);
            output.WriteEndElement();
            output.WriteEndElement();
            return;
        }
        if (context.NodeType == XPathNodeType.Text || context.NodeType == XPathNodeType.Whitespace || context.NodeType == XPathNodeType.SignificantWhitespace)
        {
            // Text in a classed span is run content; other text, and whitespace in a p, heading or
            // cell, get a w:r of their own. Whitespace between block items writes nothing.
            bool inRun = false, inParagraph = false;
            attribute = SyncToNavigator(attribute, context);
            while (!inRun && !inParagraph && attribute.MoveToParent())
            {
                inRun = runtime.IsQNameEqual(attribute, 16, 1) && attribute.Clone().MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(3));
                inParagraph = runtime.IsQNameEqual(attribute, 11, 1) || runtime.IsQNameEqual(attribute, 12, 1) || runtime.IsQNameEqual(attribute, 18, 1) || runtime.IsQNameEqual(attribute, 19, 1) || runtime.IsQNameEqual(attribute, 20, 1);
            }
            if (inRun)
                WriteText(runtime, context);
            else if (inParagraph || context.NodeType == XPathNodeType.Text)
            {
                output.WriteStartElement("w", "r", "http://schemas.microsoft.com/office/word/2003/wordml");
                WriteText(runtime, context);
                output.WriteEndElement();
            }
            return;
        }
        // Comments and processing instructions write nothing.
        if (context.NodeType != XPathNodeType.Element)
            return;
        if (runtime.IsQNameEqual(context, 7, 1))
        {
            ProcessTable(runtime, context);
            return;
        }
        if (runtime.IsQNameEqual(context, 16, 1))
        {
            attribute = SyncToNavigator(attribute, context);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)))
            {
                ProcessPortionText(runtime, context);
                return;
            }
        }
        if (runtime.IsQNameEqual(context, 22, 1))
        {
            ProcessEmphasisText(runtime, context);
            return;
        }
        if (runtime.IsQNameEqual(context, 23, 1))
        {
            ProcessEmphasisUnderlinedText(runtime, context);
            return;
        }
        if (runtime.IsQNameEqual(context, 8, 1))
        {
            output.WriteStartElement("w", "tr", "http://schemas.microsoft.com/office/word/2003/wordml");
            children.Create(context);
            while (children.MoveNext())
                ApplyTemplates(runtime, children.Current);
            output.WriteEndElement();
            return;
        }
        if (runtime.IsQNameEqual(context, 12, 1) || runtime.IsQNameEqual(context, 11, 1))
        {
            output.WriteStartElement("w", "tc", "http://schemas.microsoft.com/office/word/2003/wordml");
            WriteParagraph(runtime, context, runtime.IsQNameEqual(context, 12, 1) ? "TableHeading" : "TableData");
            output.WriteEndElement();
            return;
        }
        if (runtime.IsQNameEqual(context, 18, 1))
        {
            WriteParagraph(runtime, context, "BodyText");
            return;
        }
        if (runtime.IsQNameEqual(context, 19, 1))
        {
            WriteParagraph(runtime, context, "Heading3");
            return;
        }
        if (runtime.IsQNameEqual(context, 20, 1))
        {
            WriteParagraph(runtime, context, "Heading4");
            return;
        }
        if (runtime.IsQNameEqual(context, 9, 1) || runtime.IsQNameEqual(context, 14, 1) || runtime.IsQNameEqual(context, 17, 1))
            return;
        if (runtime.IsQNameEqual(context, 0, 1))
        {
            attribute = SyncToNavigator(attribute, context);
            if (attribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(attribute.Value, "metadata"))
                return;
        }
        children.Create(context);
        while (children.MoveNext())
            ApplyTemplates(runtime, children.Current);
    }

    /// <summary>
    /// Writes one w:p in the given paragraph style from the context's children.
    /// </summary>
    private static void WriteParagraph(XmlQueryRuntime runtime, XPathNavigator context, string style)
    {
        XmlQueryOutput output = runtime.Output;
        ContentIterator children = default(ContentIterator);
        output.WriteStartElement("w", "p", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElement("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        WriteValElement(output, "pStyle", style);
        output.WriteEndElement();
        children.Create(context);
        while (children.MoveNext())
            ApplyTemplates(runtime, children.Current);
        output.WriteEndElement();
    }

    // Writes <w:name w:val="val"/> and the like.
    private static void WriteValElement(XmlQueryOutput output, string name, string val)
    {
        output.WriteStartElement("w", name, "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttribute("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteString(val);
        output.WriteEndAttribute();
        output.WriteEndElement();
    }

    // Opens a w:style with its type, id, display name and base style.
    private static void WriteStyleStart(XmlQueryOutput output, string type, string id, string name, string basedOn)
    {
        output.WriteStartElement("w", "style", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartAttribute("w", "type", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteString(type);
        output.WriteEndAttribute();
        output.WriteStartAttribute("w", "styleId", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteString(id);
        output.WriteEndAttribute();
        WriteValElement(output, "name", name);
        WriteValElement(output, "basedOn", basedOn);
    }

    // The style chain: WriteHeadingStyles, WriteBaseStyles, WriteNextStyles, WriteContentStyles,
    // WriteTableParagraphStyles, WriteTableStyles.

    /// <summary>
    /// Writes the styles the document uses that no other part defines: Emphasis, TableData,
    /// TableChart (bordered, with WriteCornerCellStyle's corner cell inside it) and one character
    /// style for each class a span carries, then hands on to WriteTableParagraphStyles.
    /// </summary>
    private static void WriteContentStyles(XmlQueryRuntime runtime)
    {
        XmlQueryOutput output = runtime.Output;
        DescendantIterator spans = default(DescendantIterator);
        XPathNavigator root = null, classAttribute = null;
        List<string> written = new List<string>();
        WriteStyleStart(output, "character", "Emphasis", "Emphasis", "DefaultParagraphFont");
        output.WriteStartElement("w", "rPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElement("w", "i", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElement();
        output.WriteStartElement("w", "i-cs", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteEndElement();
        output.WriteEndElement();
        output.WriteEndElement();
        WriteStyleStart(output, "paragraph", "TableData", "Table Data", "Normal");
        output.WriteStartElement("w", "pPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        WriteValElement(output, "pStyle", "TableData");
        output.WriteEndElement();
        output.WriteEndElement();
        WriteStyleStart(output, "table", "TableChart", "Table Chart", "TableNormal");
        output.WriteStartElement("w", "tblPr", "http://schemas.microsoft.com/office/word/2003/wordml");
        output.WriteStartElement("w", "tblBorders", "http://schemas.microsoft.com/office/word/2003/wordml");
        foreach (string border in new string[] { "top", "left", "bottom", "right", "insideH", "insideV" })
        {
            output.WriteStartElement("w", border, "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteStartAttribute("w", "val", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteString("single");
            output.WriteEndAttribute();
            output.WriteStartAttribute("w", "sz", "http://schemas.microsoft.com/office/word/2003/wordml");
            output.WriteString("4");
            output.WriteEndAttribute();
            output.WriteEndElement();
        }
        output.WriteEndElement();
        output.WriteEndElement();
        WriteCornerCellStyle(runtime);
        output.WriteEndElement();
        root = SyncToNavigator(root, runtime.ExternalContext.DefaultDataSource);
        root.MoveToRoot();
        spans.Create(root, runtime.GetNameFilter(3), false);
        while (spans.MoveNext())
        {
            classAttribute = SyncToNavigator(classAttribute, spans.Current);
            if (!classAttribute.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)))
                continue;
            // The id ProcessRun gives the run: the class without " highlighted"; "highlighted" alone gives none.
            string style = classAttribute.Value.EndsWith(" highlighted", StringComparison.Ordinal) ? XsltFunctions.SubstringBefore(classAttribute.Value, " highlighted") : classAttribute.Value;
            if (style.Length == 0 || string.Equals(style, "highlighted") || written.Contains(style))
                continue;
            written.Add(style);
            WriteStyleStart(output, "character", style, style, "DefaultParagraphFont");
            output.WriteEndElement();
        }
        WriteTableParagraphStyles(runtime);
    }

    static object staticData = new byte[] {
        0,233,253,0,0,0,0,1,2,13,10,0,1,2,32,32,0,0,0,1,0,0,0,0,0,1,1,8,116,101,120,116,47,120,109,108,0,0,0,1,
        1,0,0,0,0,24,0,0,0,3,100,105,118,28,104,116,116,112,58,47,47,119,119,119,46,119,51,46,111,114,103,47,49,57,57,57,47,120,104,116,
        109,108,2,105,100,0,2,117,108,5,99,108,97,115,115,2,108,105,5,116,97,98,108,101,2,116,114,4,104,101,97,100,5,116,105,116,108,101,2,116,
        100,2,116,104,5,119,105,100,116,104,3,99,111,108,5,115,116,121,108,101,4,115,112,97,110,8,99,111,108,103,114,111,117,112,1,112,2,104,51,2,
        104,52,4,104,116,109,108,6,115,116,114,111,110,103,2,101,109,0,0,0,0,6,0,0,0,0,1,4,1,6,1,16,1,7,1,14,1,2,0,0,
        0,2,0,0,1,0,7,0,12,1,0,0,0,0,12,0,0,0,11,115,101,99,116,80,114,95,116,121,112,101,13,104,105,103,104,108,105,103,104,116,
        95,118,97,108,8,109,101,116,97,100,97,116,97,7,100,101,116,97,105,108,115,10,102,111,114,109,97,116,116,105,110,103,11,111,114,105,101,110,116,97,
        116,105,111,110,9,112,97,112,101,114,83,105,122,101,8,102,105,108,101,78,97,109,101,4,100,97,116,101,4,116,105,109,101,11,100,97,116,101,65,110,
        100,84,105,109,101,48,123,117,114,110,58,115,99,104,101,109,97,115,45,109,105,99,114,111,115,111,102,116,45,99,111,109,58,120,115,108,116,45,100,101,
        98,117,103,125,102,111,114,109,97,116,116,101,114,48,0,0,0,0
    };
}
