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

  static XPathNavigator SyncToNavigator(XPathNavigator n, XPathNavigator r) {
    if (n != null && n.MoveTo(r)) return n;
    return r.Clone();
  }

  static void Execute(XmlQueryRuntime n) {
    Root(n);
  }

  static void Root(XmlQueryRuntime n) {
    XmlQueryOutput t = n.Output; {
      t.WriteStartRoot();
      ApplyTemplates(n, n.ExternalContext.DefaultDataSource);
      t.WriteEndRoot();
    }
  }

  static void WriteHeaderComments(XmlQueryRuntime n) {
    XmlQueryOutput t = n.Output;
    int m = 0;
    int j = 0;
    IList<XPathNavigator> b = projectName(n);
    if ((m >= b.Count ? "" : b[m].Value).Length != 0) {
      IList<XPathNavigator> v = projectName(n);
      t.WriteString("/* Project name: " + (j >= v.Count ? "" : v[j].Value) + " */\n");
    }
    IList<XPathNavigator> s;
    IList<XPathNavigator> p;
    IList<XPathNavigator> l = languageName(n);
    if ((m >= l.Count ? "" : l[m].Value).Length != 0) {
      p = languageName(n);
      t.WriteString("/* Language name: " + (j >= p.Count ? "" : p[j].Value) + " */\n");
    }
    IList<XPathNavigator> k = languageCode(n);
    if ((m >= k.Count ? "" : k[m].Value).Length != 0) {
      s = languageCode(n);
      t.WriteString("/* ISO 639-3 code: " + (j >= s.Count ? "" : s[j].Value) + " */\n");
    }
    na(n);
  }

  // The CSS rules, one per $formatting//tr[parent::tbody]: td 1 is the class
  // selector, td 2 the font-family, td 3 the font-size in points through format-number(td[3], '.00').
  static void na(XmlQueryRuntime n) {
    XmlQueryOutput t = n.Output;
    IList<XPathNavigator> f = formatting(n);
    DescendantIterator g = default(DescendantIterator);
    ParentIterator p = default(ParentIterator);
    ElementContentIterator c = default(ElementContentIterator);
    for (int i = 0; i < f.Count; i++) {
      g.Create(f[i], n.GetNameFilter(4), false);
      while (g.MoveNext()) {
        p.Create(g.Current, n.GetNameFilter(5));
        if (!p.MoveNext()) continue;
        string[] d = { "", "", "" };
        int j = 0;
        c.Create(g.Current, n.GetAtomizedName(10), n.GetAtomizedName(1));
        while (j < d.Length && c.MoveNext()) d[j++] = c.Current.Value;
        t.WriteString("." + d[0] + " { font-family: \"" + d[1] + "\"; font-size: " + n.XsltFunctions.FormatNumberStatic(XsltConvert.ToDouble(d[2]), DecimalFormatter(n)) + "pt; }\n");
      }
    }
  }

  static void ApplyTemplates(XmlQueryRuntime n, XPathNavigator r) {
    XmlQueryOutput t = n.Output;
    if (r.NodeType == XPathNodeType.Root) {
      WriteHeaderComments(n);
      return;
    }
    ContentIterator c = default(ContentIterator);
    if ((1 << (int)r.NodeType & (1 << (int)XPathNodeType.Attribute | 1 << (int)XPathNodeType.Namespace | 1 << (int)XPathNodeType.Text | 1 << (int)XPathNodeType.SignificantWhitespace | 1 << (int)XPathNodeType.Whitespace | 1 << (int)XPathNodeType.ProcessingInstruction | 1 << (int)XPathNodeType.Comment)) == 0) {
      c.Create(r);
      while (c.MoveNext()) {
        ApplyTemplates(n, c.Current);
      }
    }
    else if ((1 << (int)r.NodeType & (1 << (int)XPathNodeType.Root | 1 << (int)XPathNodeType.Element | 1 << (int)XPathNodeType.Namespace | 1 << (int)XPathNodeType.ProcessingInstruction | 1 << (int)XPathNodeType.Comment)) == 0) {
      t.WriteString(r.Value);
    }
  }

  static IList<XPathNavigator> metadata(XmlQueryRuntime n) {
    DescendantIterator g = default(DescendantIterator);
    XmlQueryNodeSequence h = default(XmlQueryNodeSequence);
    XPathNavigator l = null;
    XPathNavigator o = null;
    XPathNavigator q = null;
    if (!n.IsGlobalComputed(0)) {
      XmlQueryRuntime w = n; int u = 0;
      h = XmlQueryNodeSequence.CreateOrReuse(h);
      XmlQueryNodeSequence y = h;
      XPathNavigator m = l;
      o = SyncToNavigator(o, n.ExternalContext.DefaultDataSource);
      o.MoveToRoot();
      l = SyncToNavigator(m, o);
      l.MoveToRoot();
      g.Create(l, n.GetNameFilter(0), false);
      while (g.MoveNext()) {
        q = SyncToNavigator(q, g.Current);
        if (q.MoveToAttribute(n.GetAtomizedName(2), n.GetAtomizedName(3))) {
          if (String.Equals(q.Value, "metadata")) {
            y.AddClone(g.Current);
            y = h;
          }
        }
      }
      w.SetGlobalValue(u, h);
    }
    return (IList<XPathNavigator>)n.GetGlobalValue(0);
  }

  static IList<XPathNavigator> details(XmlQueryRuntime n) {
    return ClassGlobal(n, 1, metadata(n), 1, "details");
  }

  static IList<XPathNavigator> projectName(XmlQueryRuntime n) {
    return ClassGlobal(n, 2, details(n), 2, "projectName");
  }

  static IList<XPathNavigator> languageName(XmlQueryRuntime n) {
    return ClassGlobal(n, 3, details(n), 2, "languageName");
  }

  static IList<XPathNavigator> languageCode(XmlQueryRuntime n) {
    return ClassGlobal(n, 4, details(n), 2, "languageCode");
  }

  static IList<XPathNavigator> formatting(XmlQueryRuntime n) {
    return ClassGlobal(n, 5, metadata(n), 3, "formatting");
  }

  // Global k = $s//e[@class=v], e being the element of name filter f.
  static IList<XPathNavigator> ClassGlobal(XmlQueryRuntime n, int k, IList<XPathNavigator> s, int f, string v) {
    if (!n.IsGlobalComputed(k)) {
      XmlQueryNodeSequence h = XmlQueryNodeSequence.CreateOrReuse(null);
      DescendantIterator g = default(DescendantIterator);
      XPathNavigator q = null;
      for (int i = 0; i < s.Count; i++) {
        g.Create(s[i], n.GetNameFilter(f), false);
        while (g.MoveNext()) {
          q = SyncToNavigator(q, g.Current);
          if (q.MoveToAttribute(n.GetAtomizedName(5), n.GetAtomizedName(3)) && String.Equals(q.Value, v)) {
            h.AddClone(g.Current);
          }
        }
      }
      n.SetGlobalValue(k, h);
    }
    return (IList<XPathNavigator>)n.GetGlobalValue(k);
  }

  static double DecimalFormatter(XmlQueryRuntime n) {
    if (!n.IsGlobalComputed(6)) {
      n.SetGlobalValue(6, n.XsltFunctions.RegisterDecimalFormatter(".00", "Infinity", "NaN", ".,%‰0#;-"));
    }
    return (double)n.GetGlobalValue(6);
  }

  static object staticData = new byte[]{0,233,253,0,0,0,0,1,2,13,10,255,1,2,32,32,0,0,0,1,2,0,0,0,0,1,1,10,116,101,120,116,47,112,108,97,105,110,0,0,0,1,1,0,0,0,0,11,0,0,0,3,100,105,118,28,104,116,116,112,58,47,47,119,119,
  119,46,119,51,46,111,114,103,47,49,57,57,57,47,120,104,116,109,108,2,105,100,0,2,117,108,5,99,108,97,115,115,2,108,105,5,116,97,98,108,101,2,116,114,5,116,98,111,100,121,2,116,100,0,0,0,0,6,0,0,0,0,1,4,1,6,1,7,1,8,1,9,1,0,
  0,0,0,0,0,0,0,7,0,0,0,8,109,101,116,97,100,97,116,97,7,100,101,116,97,105,108,115,11,112,114,111,106,101,99,116,78,97,109,101,12,108,97,110,103,117,97,103,101,78,97,109,101,12,108,97,110,103,117,97,103,101,67,111,100,101,
  10,102,111,114,109,97,116,116,105,110,103,48,123,117,114,110,58,115,99,104,101,109,97,115,45,109,105,99,114,111,115,111,102,116,45,99,111,109,58,120,115,108,116,45,100,101,98,117,103,125,102,111,114,109,97,116,116,101,114,
  48,0,0,0,0};
}
