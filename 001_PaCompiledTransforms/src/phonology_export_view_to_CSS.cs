using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime;

[GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class phonology_export_view_to_CSS {
  static Type[] ebTypes;

  static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorThere) {
    if (navigatorThis != null && navigatorThis.MoveTo(navigatorThere)) return navigatorThis;
    return navigatorThere.Clone();
  }

  static void Execute(XmlQueryRuntime runtime) {
    Root(runtime);
  }

  static void Root(XmlQueryRuntime runtime) {
    XmlQueryOutput output = runtime.Output; {
      output.WriteStartRoot();
      ApplyTemplates(runtime, runtime.ExternalContext.DefaultDataSource);
      output.WriteEndRoot();
    }
  }

  static void WriteHeaderComments(XmlQueryRuntime runtime) {
    XmlQueryOutput output = runtime.Output;
    IList<XPathNavigator> projectNames = projectName(runtime);
    if ((projectNames.Count == 0 ? "" : projectNames[0].Value).Length != 0) {
      output.WriteString("/* Project name: " + projectNames[0].Value + " */\n");
    }
    IList<XPathNavigator> languageNames = languageName(runtime);
    if ((languageNames.Count == 0 ? "" : languageNames[0].Value).Length != 0) {
      output.WriteString("/* Language name: " + languageNames[0].Value + " */\n");
    }
    IList<XPathNavigator> languageCodes = languageCode(runtime);
    if ((languageCodes.Count == 0 ? "" : languageCodes[0].Value).Length != 0) {
      output.WriteString("/* ISO 639-3 code: " + languageCodes[0].Value + " */\n");
    }
    WriteCssRules(runtime);
  }

  // The CSS rules, one per $formatting//tr[parent::tbody]: td 1 is the class
  // selector, td 2 the font-family, td 3 the font-size in points through format-number(td[3], '.00').
  static void WriteCssRules(XmlQueryRuntime runtime) {
    XmlQueryOutput output = runtime.Output;
    IList<XPathNavigator> formattingNodes = formatting(runtime);
    DescendantIterator rows = default(DescendantIterator);
    ParentIterator bodyParent = default(ParentIterator);
    ElementContentIterator cells = default(ElementContentIterator);
    for (int i = 0; i < formattingNodes.Count; i++) {
      rows.Create(formattingNodes[i], runtime.GetNameFilter(4), false);
      while (rows.MoveNext()) {
        bodyParent.Create(rows.Current, runtime.GetNameFilter(5));
        if (!bodyParent.MoveNext()) continue;
        string[] cellValues = { "", "", "" };
        int cellIndex = 0;
        cells.Create(rows.Current, runtime.GetAtomizedName(10), runtime.GetAtomizedName(1));
        while (cellIndex < cellValues.Length && cells.MoveNext()) cellValues[cellIndex++] = cells.Current.Value;
        output.WriteString("." + cellValues[0] + " { font-family: \"" + cellValues[1] + "\"; font-size: " + runtime.XsltFunctions.FormatNumberStatic(XsltConvert.ToDouble(cellValues[2]), DecimalFormatter(runtime)) + "pt; }\n");
      }
    }
  }

  static void ApplyTemplates(XmlQueryRuntime runtime, XPathNavigator current) {
    XmlQueryOutput output = runtime.Output;
    if (current.NodeType == XPathNodeType.Root) {
      WriteHeaderComments(runtime);
      return;
    }
    ContentIterator content = default(ContentIterator);
    if ((1 << (int)current.NodeType & (1 << (int)XPathNodeType.Attribute | 1 << (int)XPathNodeType.Namespace | 1 << (int)XPathNodeType.Text | 1 << (int)XPathNodeType.SignificantWhitespace | 1 << (int)XPathNodeType.Whitespace | 1 << (int)XPathNodeType.ProcessingInstruction | 1 << (int)XPathNodeType.Comment)) == 0) {
      content.Create(current);
      while (content.MoveNext()) {
        ApplyTemplates(runtime, content.Current);
      }
    }
    else if ((1 << (int)current.NodeType & (1 << (int)XPathNodeType.Root | 1 << (int)XPathNodeType.Element | 1 << (int)XPathNodeType.Namespace | 1 << (int)XPathNodeType.ProcessingInstruction | 1 << (int)XPathNodeType.Comment)) == 0) {
      output.WriteString(current.Value);
    }
  }

  static IList<XPathNavigator> metadata(XmlQueryRuntime runtime) {
    DescendantIterator divs = default(DescendantIterator);
    XmlQueryNodeSequence metadataDivs = default(XmlQueryNodeSequence);
    XPathNavigator root = null;
    XPathNavigator idAttribute = null;
    if (!runtime.IsGlobalComputed(0)) {
      metadataDivs = XmlQueryNodeSequence.CreateOrReuse(metadataDivs);
      root = SyncToNavigator(root, runtime.ExternalContext.DefaultDataSource);
      root.MoveToRoot();
      divs.Create(root, runtime.GetNameFilter(0), false);
      while (divs.MoveNext()) {
        idAttribute = SyncToNavigator(idAttribute, divs.Current);
        if (idAttribute.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3))) {
          if (String.Equals(idAttribute.Value, "metadata")) {
            metadataDivs.AddClone(divs.Current);
          }
        }
      }
      runtime.SetGlobalValue(0, metadataDivs);
    }
    return (IList<XPathNavigator>)runtime.GetGlobalValue(0);
  }

  static IList<XPathNavigator> details(XmlQueryRuntime runtime) {
    return ClassGlobal(runtime, 1, metadata(runtime), 1, "details");
  }

  static IList<XPathNavigator> projectName(XmlQueryRuntime runtime) {
    return ClassGlobal(runtime, 2, details(runtime), 2, "projectName");
  }

  static IList<XPathNavigator> languageName(XmlQueryRuntime runtime) {
    return ClassGlobal(runtime, 3, details(runtime), 2, "languageName");
  }

  static IList<XPathNavigator> languageCode(XmlQueryRuntime runtime) {
    return ClassGlobal(runtime, 4, details(runtime), 2, "languageCode");
  }

  static IList<XPathNavigator> formatting(XmlQueryRuntime runtime) {
    return ClassGlobal(runtime, 5, metadata(runtime), 3, "formatting");
  }

  // Global globalIndex = $scope//e[@class=classValue], e being the element of name filter
  // filterIndex.
  static IList<XPathNavigator> ClassGlobal(XmlQueryRuntime runtime, int globalIndex, IList<XPathNavigator> scope, int filterIndex, string classValue) {
    if (!runtime.IsGlobalComputed(globalIndex)) {
      XmlQueryNodeSequence nodes = XmlQueryNodeSequence.CreateOrReuse(null);
      DescendantIterator descendants = default(DescendantIterator);
      XPathNavigator classAttribute = null;
      for (int i = 0; i < scope.Count; i++) {
        descendants.Create(scope[i], runtime.GetNameFilter(filterIndex), false);
        while (descendants.MoveNext()) {
          classAttribute = SyncToNavigator(classAttribute, descendants.Current);
          if (classAttribute.MoveToAttribute(runtime.GetAtomizedName(5), runtime.GetAtomizedName(3)) && String.Equals(classAttribute.Value, classValue)) {
            nodes.AddClone(descendants.Current);
          }
        }
      }
      runtime.SetGlobalValue(globalIndex, nodes);
    }
    return (IList<XPathNavigator>)runtime.GetGlobalValue(globalIndex);
  }

  static double DecimalFormatter(XmlQueryRuntime runtime) {
    if (!runtime.IsGlobalComputed(6)) {
      runtime.SetGlobalValue(6, runtime.XsltFunctions.RegisterDecimalFormatter(".00", "Infinity", "NaN", ".,%‰0#;-"));
    }
    return (double)runtime.GetGlobalValue(6);
  }

  static object staticData = new byte[]{0,233,253,0,0,0,0,1,2,13,10,255,1,2,32,32,0,0,0,1,2,0,0,0,0,1,1,10,116,101,120,116,47,112,108,97,105,110,0,0,0,1,1,0,0,0,0,11,0,0,0,3,100,105,118,28,104,116,116,112,58,47,47,119,119,
  119,46,119,51,46,111,114,103,47,49,57,57,57,47,120,104,116,109,108,2,105,100,0,2,117,108,5,99,108,97,115,115,2,108,105,5,116,97,98,108,101,2,116,114,5,116,98,111,100,121,2,116,100,0,0,0,0,6,0,0,0,0,1,4,1,6,1,7,1,8,1,9,1,0,
  0,0,0,0,0,0,0,7,0,0,0,8,109,101,116,97,100,97,116,97,7,100,101,116,97,105,108,115,11,112,114,111,106,101,99,116,78,97,109,101,12,108,97,110,103,117,97,103,101,78,97,109,101,12,108,97,110,103,117,97,103,101,67,111,100,101,
  10,102,111,114,109,97,116,116,105,110,103,48,123,117,114,110,58,115,99,104,101,109,97,115,45,109,105,99,114,111,115,111,102,116,45,99,111,109,58,120,115,108,116,45,100,101,98,117,103,125,102,111,114,109,97,116,116,101,114,
  48,0,0,0,0};
}
