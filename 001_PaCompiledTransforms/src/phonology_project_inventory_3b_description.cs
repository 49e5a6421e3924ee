using System;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class phonology_project_inventory_3b_description
{
    static Type[] ebTypes;

    static XPathNavigator SyncToNavigator(XPathNavigator navigator, XPathNavigator baseNavigator) {
        if (navigator != null && navigator.MoveTo(baseNavigator)) {
            return navigator;
        }
        else {
            return baseNavigator.Clone();
        }
    }

    static void Execute(XmlQueryRuntime runtime) {
        Root(runtime);
    }

    static void Root(XmlQueryRuntime runtime)
    {
        XmlQueryOutput q0 = runtime.Output;
        q0.WriteStartRoot();
        ApplyRoot(runtime, runtime.ExternalContext.DefaultDataSource);
        q0.WriteEndRoot();
    }

    static XmlQueryItemSequence EmptyStringSequence(XmlQueryRuntime runtime) {
        return XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
    }

    static bool HasAttribute(XmlQueryRuntime runtime, XPathNavigator node, int nameIndex) {
        XPathNavigator nav0 = SyncToNavigator(null, node);
        return nav0.MoveToAttribute(runtime.GetAtomizedName(nameIndex), runtime.GetAtomizedName(1));
    }

    static int ConditionRule(XmlQueryRuntime runtime, XPathNavigator node) {
        if (node.NodeType != XPathNodeType.Element) {
            return -1;
        }
        if (runtime.IsQNameEqual(node, /*feature*/5, 1)) {
            if (HasAttribute(runtime, node, /*count*/8) && HasAttribute(runtime, node, /*category*/7)) {
                return 5;
            }
            if (HasAttribute(runtime, node, /*category*/7)) {
                return 4;
            }
            if (HasAttribute(runtime, node, /*class*/4)) {
                return 3;
            }
            return 2;
        }
        if (runtime.IsQNameEqual(node, /*notAnyOf*/13, 1)) {
            return 1;
        }
        if (runtime.IsQNameEqual(node, /*features*/10, 1)) {
            return 0;
        }
        return -1;
    }

    static int HyphenRule(XmlQueryRuntime runtime, XPathNavigator node) {
        if (node.NodeType != XPathNodeType.Element) {
            return -1;
        }
        if (runtime.IsQNameEqual(node, /*feature*/5, 1)) {
            return HasAttribute(runtime, node, /*category*/7) ? 2 : -1;
        }
        if (runtime.IsQNameEqual(node, /*text*/12, 1)) {
            return 1;
        }
        if (runtime.IsQNameEqual(node, /*descriptionHyphen*/9, 1)) {
            return 0;
        }
        return -1;
    }

    static void AllConditions(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features) {
        XmlQueryOutput q0 = runtime.Output;
        runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_boolean_conditions.xsl", out q0);
        ContentIterator iter = new ContentIterator();
        for (iter.Create(node); iter.MoveNext(); ) {
            ApplyConditions(runtime, iter.Current, features);
        }
        AndOfBooleans(runtime, runtime.EndRtfConstruction(out q0));
    }

    static void NotAnyConditions(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features) {
        XmlQueryOutput q0 = runtime.Output;
        runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_boolean_conditions.xsl", out q0);
        runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_boolean_conditions.xsl", out q0);
        ContentIterator iter = new ContentIterator();
        for (iter.Create(node); iter.MoveNext(); ) {
            ApplyConditions(runtime, iter.Current, features);
        }
        OrOfBooleans(runtime, runtime.EndRtfConstruction(out q0));
        NotOfBoolean(runtime, runtime.EndRtfConstruction(out q0));
    }

    static void FeatureClassMatches(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features) {
        XmlQueryNodeSequence seq = default;
        ElementContentIterator iter = new ElementContentIterator();
        XPathNavigator nav1 = null, nav0 = null;
        XmlQueryOutput q0 = runtime.Output;
        seq = XmlQueryNodeSequence.CreateOrReuse(seq);
        XmlQueryNodeSequence nestedSeq0 = seq;
        int subIter0 = -1;
        IList<XPathNavigator> typedSeq0 = XsltConvert.EnsureNodeSet(features);
        while (++subIter0 < typedSeq0.Count) {
            XPathNavigator param0 = typedSeq0[subIter0];
            int ctr0 = 0;
            for (iter.Create(param0, /*feature*/runtime.GetAtomizedName(5), runtime.GetAtomizedName(1)); iter.MoveNext(); ) {
                nav1 = SyncToNavigator(nav1, iter.Current);
                if (nav1.MoveToAttribute(/*class*/runtime.GetAtomizedName(4), runtime.GetAtomizedName(1))) {
                    nav0 = SyncToNavigator(nav0, node);
                    if (nav0.MoveToAttribute(/*class*/runtime.GetAtomizedName(4), runtime.GetAtomizedName(1))) {
                        if (String.Equals(nav1.Value, nav0.Value)) {
                            if (String.Equals(iter.Current.Value, node.Value)) {
                                ctr0++;
                                if (ctr0 > 1) {
                                    break;
                                }
                                else if (ctr0 == 1) {
                                    nestedSeq0.AddClone(iter.Current);
                                    nestedSeq0 = seq;
                                }
                            }
                        }
                    }
                }
            }
        }
        NonEmptyToBoolean(runtime, runtime.DocOrderDistinct(seq));
    }

    static void FeatureCategoryMatches(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features) {
        XmlQueryNodeSequence seq = default;
        ElementContentIterator iter = new ElementContentIterator();
        XPathNavigator nav1 = null, nav0 = null;
        XmlQueryOutput q0 = runtime.Output;
        seq = XmlQueryNodeSequence.CreateOrReuse(seq);
        XmlQueryNodeSequence nestedSeq0 = seq;
        int subIter0 = -1;
        IList<XPathNavigator> typedSeq0 = XsltConvert.EnsureNodeSet(features);
        while (++subIter0 < typedSeq0.Count) {
            XPathNavigator param0 = typedSeq0[subIter0];
            int ctr0 = 0;
            for (iter.Create(param0, /*feature*/runtime.GetAtomizedName(5), runtime.GetAtomizedName(1)); iter.MoveNext(); ) {
                nav1 = SyncToNavigator(nav1, iter.Current);
                if (nav1.MoveToAttribute(/*category*/runtime.GetAtomizedName(7), runtime.GetAtomizedName(1))) {
                    nav0 = SyncToNavigator(nav0, node);
                    if (nav0.MoveToAttribute(/*category*/runtime.GetAtomizedName(7), runtime.GetAtomizedName(1))) {
                        if (String.Equals(nav1.Value, nav0.Value)) {
                            ctr0++;
                            if (ctr0 > 1) {
                                break;
                            }
                            else if (ctr0 == 1) {
                                nestedSeq0.AddClone(iter.Current);
                                nestedSeq0 = seq;
                            }
                        }
                    }
                }
            }
        }
        NonEmptyToBoolean(runtime, runtime.DocOrderDistinct(seq));
    }

    static void FeatureValueMatches(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features) {
        XmlQueryNodeSequence seq = default;
        ElementContentIterator iter = new ElementContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        seq = XmlQueryNodeSequence.CreateOrReuse(seq);
        XmlQueryNodeSequence nestedSeq0 = seq;
        int subIter0 = -1;
        IList<XPathNavigator> typedSeq0 = XsltConvert.EnsureNodeSet(features);
        while (++subIter0 < typedSeq0.Count) {
            XPathNavigator param0 = typedSeq0[subIter0];
            int ctr0 = 0;
            for (iter.Create(param0, /*feature*/runtime.GetAtomizedName(5), runtime.GetAtomizedName(1)); iter.MoveNext(); ) {
                if (String.Equals(iter.Current.Value, node.Value)) {
                    ctr0++;
                    if (ctr0 > 1) {
                        break;
                    }
                    else if (ctr0 == 1) {
                        nestedSeq0.AddClone(iter.Current);
                        nestedSeq0 = seq;
                    }
                }
            }
        }
        NonEmptyToBoolean(runtime, runtime.DocOrderDistinct(seq));
    }

    static void FeatureCategoryCountMatches(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features) {
        ElementContentIterator iter = new ElementContentIterator();
        XPathNavigator countAttribute = null, featureCategory = null, nodeCategory = null;
        XmlQueryOutput q0 = runtime.Output;
        int sameCategoryCount = 0;
        int subIter0 = -1;
        IList<XPathNavigator> typedSeq0 = XsltConvert.EnsureNodeSet(features);
        while (++subIter0 < typedSeq0.Count) {
            XPathNavigator param0 = typedSeq0[subIter0];
            for (iter.Create(param0, /*feature*/runtime.GetAtomizedName(5), runtime.GetAtomizedName(1)); iter.MoveNext(); ) {
                featureCategory = SyncToNavigator(featureCategory, iter.Current);
                if (featureCategory.MoveToAttribute(/*category*/runtime.GetAtomizedName(7), runtime.GetAtomizedName(1))) {
                    nodeCategory = SyncToNavigator(nodeCategory, node);
                    if (nodeCategory.MoveToAttribute(/*category*/runtime.GetAtomizedName(7), runtime.GetAtomizedName(1))) {
                        if (String.Equals(featureCategory.Value, nodeCategory.Value)) {
                            sameCategoryCount++;
                        }
                    }
                }
            }
        }
        countAttribute = SyncToNavigator(countAttribute, node);
        q0.WriteString((countAttribute.MoveToAttribute(/*count*/runtime.GetAtomizedName(8), runtime.GetAtomizedName(1)) && sameCategoryCount == XsltConvert.ToDouble(countAttribute.Value)) ? "true" : "false");
    }

    static void NonEmptyToBoolean(XmlQueryRuntime runtime, IList<XPathNavigator> feature) {
        XmlQueryOutput q0 = runtime.Output;
        q0.WriteString(feature.Count != 0 ? "true" : "false");
    }

    static void AndOfBooleans(XmlQueryRuntime runtime, XPathNavigator booleanSequence) {
        XmlQueryOutput q0 = runtime.Output;
        q0.WriteString(!XsltFunctions.Contains(booleanSequence.Value, "false") ? "true" : "false");
    }

    static void OrOfBooleans(XmlQueryRuntime runtime, XPathNavigator booleanSequence) {
        XmlQueryOutput q0 = runtime.Output;
        q0.WriteStringUnchecked(!XsltFunctions.Contains(booleanSequence.Value, "true") ? "false" : "true");
    }

    static void NotOfBoolean(XmlQueryRuntime runtime, XPathNavigator boolean) {
        XmlQueryOutput q0 = runtime.Output;
        q0.WriteString(!XsltFunctions.Contains(boolean.Value, "true") ? "true" : "false");
    }

    static void CopyIdentity(XmlQueryRuntime runtime, XPathNavigator context) {
        UnionIterator iter0 = new UnionIterator();
        AttributeIterator iter1 = new AttributeIterator();
        ContentIterator iter2 = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        if (q0.StartCopy(context)) {
            iter0.Create(runtime);
            iter1.Create(context);
            XPathNavigator node = iter1.MoveNext() ? iter1.Current : null;
            while (true) {
                SetIteratorResult state = iter0.MoveNext(node);
                if (state == SetIteratorResult.NoMoreNodes) {
                    break;
                }
                else if (state == SetIteratorResult.InitRightIterator) {
                    iter2.Create(context);
                    node = iter2.MoveNext() ? iter2.Current : null;
                }
                else if (state == SetIteratorResult.NeedLeftNode) {
                    node = iter1.MoveNext() ? iter1.Current : null;
                }
                else if (state == SetIteratorResult.NeedRightNode) {
                    node = iter2.MoveNext() ? iter2.Current : null;
                }
                else {
                    ApplyRoot(runtime, iter0.Current);
                    node = null;
                }
            }
            q0.EndCopy(context);
        }
    }

    static void CopyDescription(XmlQueryRuntime runtime, XPathNavigator context) {
        AttributeIterator iter0 = new AttributeIterator();
        NodeKindContentIterator iter1 = new NodeKindContentIterator();
        ElementContentIterator iter2 = new ElementContentIterator();
        XmlQueryNodeSequence seq = default;
        XPathNavigator nav2 = null;
        ElementContentIterator iter3 = new ElementContentIterator();
        XPathNavigator nav0 = null;
        XmlQueryNodeSequence nestedSeq = default;
        PrecedingSiblingIterator iter4 = new PrecedingSiblingIterator();
        XmlQueryOutput q0 = runtime.Output;
        if (q0.StartCopy(context)) {
            iter0.Create(context);
            while (iter0.MoveNext()) {
                ApplyRoot(runtime, iter0.Current);
            }
            int ctr0 = 0;
            iter1.Create(context, XPathNodeType.Element);
            while (iter1.MoveNext()) {
                if (++ctr0 != 1) {
                    XmlQueryOutput saveOutput0 = q0;
                    runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_3b_description.xsl", out q0);
                    int subIter0 = -1;
                    IList<XPathNavigator> typedSeq0 = /*descriptionHyphens*/descriptionHyphens(runtime);
                    while (++subIter0 < typedSeq0.Count) {
                        XPathNavigator node0 = typedSeq0[subIter0];
                        int ctr1 = 0;
                            for (iter2.Create(node0, /*descriptionHyphen*/runtime.GetAtomizedName(9), runtime.GetAtomizedName(1)); iter2.MoveNext(); ) {
                                if (++ctr1 > 1) {
                                    break;
                                }
                                else if (ctr1 == 1) {
                                    XPathNavigator param0 = iter2.Current;
                                    seq = XmlQueryNodeSequence.CreateOrReuse(seq);
                                    XmlQueryNodeSequence nestedSeq0 = seq;
                                    nav2 = SyncToNavigator(nav2, context);
                                    if (nav2.MoveToParent()) {
                                        for (iter3.Create(nav2, /*features*/runtime.GetAtomizedName(10), runtime.GetAtomizedName(1)); iter3.MoveNext(); ) {
                                            nav0 = SyncToNavigator(nav0, iter3.Current);
                                            if (nav0.MoveToAttribute(/*class*/runtime.GetAtomizedName(4), runtime.GetAtomizedName(1))) {
                                                if (String.Equals(nav0.Value, "descriptive")) {
                                                    nestedSeq0.AddClone(iter3.Current);
                                                    nestedSeq0 = seq;
                                                }
                                            }
                                        }
                                    }
                                    XmlQueryNodeSequence features0 = seq;
                                    nestedSeq = XmlQueryNodeSequence.CreateOrReuse(nestedSeq);
                                    XmlQueryNodeSequence nestedSeq1 = nestedSeq;
                                    int ctr2 = 0;
                                    for (iter4.Create(iter1.Current, runtime.GetTypeFilter(XPathNodeType.Element)); iter4.MoveNext(); ) {
                                        if (++ctr2 > 1) {
                                            break;
                                        }
                                        else if (ctr2 == 1) {
                                            nestedSeq1.AddClone(iter4.Current);
                                            nestedSeq1 = nestedSeq;
                                        }
                                    }
                                    ApplyHyphen(runtime, param0, features0, nestedSeq, iter1.Current);
                                }
                            }
                    }
                    saveOutput0.WriteString((String.Equals(runtime.EndRtfConstruction(out q0).Value, "true") ? "-" : " "));
                }
                q0.WriteString(iter1.Current.Value);
            }
            q0.EndCopy(context);
        }
    }

    static void DescriptionHyphen(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features, IList<XPathItem> elementPreceding, IList<XPathItem> elementCurrent) {
        ElementContentIterator iter0 = new ElementContentIterator(), iter1 = new ElementContentIterator();
        NodeKindContentIterator iter2 = new NodeKindContentIterator(), iter3 = new NodeKindContentIterator(), iter4 = new NodeKindContentIterator();
        FollowingSiblingIterator iter5 = new FollowingSiblingIterator();
        XmlQueryOutput q0 = runtime.Output;
        runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_3b_description.xsl", out q0);
        runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_3b_description.xsl", out q0);
        iter0.Create(node, /*forAnyOf*/runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
        if (iter0.MoveNext()) {
            runtime.StartRtfConstruction("file:///c:/BuildAgent/work/e9fb9c4ab10b3551/DistFiles/Processing/Transforms/phonology_project_inventory_3b_description.xsl", out q0);
            iter1.Create(node, /*forAnyOf*/runtime.GetAtomizedName(11), runtime.GetAtomizedName(1));
            while (iter1.MoveNext()) {
                for (iter2.Create(iter1.Current, XPathNodeType.Element); iter2.MoveNext(); ) {
                    ApplyConditions(runtime, iter2.Current, features);
                }
            }
            OrOfBooleans(runtime, runtime.EndRtfConstruction(out q0));
        }
        int ctr0 = 0;
        iter3.Create(node, XPathNodeType.Element);
        while (iter3.MoveNext()) {
            if (runtime.IsQNameEqual(iter3.Current, /*forAnyOf*/11, 1)) {
                continue;
            }
            else if (++ctr0 > 1) {
                break;
            }
            else if (ctr0 == 1) {
                ApplyHyphenElement(runtime, iter3.Current, elementPreceding);
            }
        }
        int ctr1 = 0;
        iter4.Create(node, XPathNodeType.Element);
        while (iter4.MoveNext()) {
            if (runtime.IsQNameEqual(iter4.Current, /*forAnyOf*/11, 1)) {
                continue;
            }
            else if (++ctr1 > 2) {
                break;
            }
            else if (ctr1 == 2) {
                ApplyHyphenElement(runtime, iter4.Current, elementCurrent);
            }
        }
        AndOfBooleans(runtime, runtime.EndRtfConstruction(out q0));
        XPathNavigator result0 = runtime.EndRtfConstruction(out q0);
        if (String.Equals(result0.Value, "true")) {
            q0.WriteString(result0.Value);
        }
        else {
            int ctr2 = 0;
            iter5.Create(node, /*descriptionHyphen*/runtime.GetNameFilter(1));
            while (iter5.MoveNext()) {
                if (++ctr2 > 1) {
                    break;
                }
                if (ctr2 == 1) {
                    ApplyHyphenFollowing(runtime, iter5.Current, features, elementPreceding, elementCurrent);
                    return;
                }
            }
        }
    }

    static void ElementCategoryMatches(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> element) {
        XPathNavigator nav0 = null, nav1 = null;
        XmlQueryOutput q0 = runtime.Output;
        XmlQueryOutput saveOutput0 = q0;
        bool hasFeature0 = false;
        int subIter0 = -1;
        IList<XPathNavigator> typedSeq0 = XsltConvert.EnsureNodeSet(element);
        while (++subIter0 < typedSeq0.Count) {
            XPathNavigator node1 = typedSeq0[subIter0];
            if (node1.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(node1, /*feature*/5, 1)) {
                hasFeature0 = true;
                break;
            }
        }
        string string0 = "false";
        if (hasFeature0) {
            int subIter1 = -1;
            IList<XPathNavigator> typedSeq1 = XsltConvert.EnsureNodeSet(element);
            while (++subIter1 < typedSeq1.Count) {
                XPathNavigator node0 = typedSeq1[subIter1];
                nav0 = SyncToNavigator(nav0, node0);
                if (nav0.MoveToAttribute(/*category*/runtime.GetAtomizedName(7), runtime.GetAtomizedName(1))) {
                    nav1 = SyncToNavigator(nav1, node);
                    if (nav1.MoveToAttribute(/*category*/runtime.GetAtomizedName(7), runtime.GetAtomizedName(1)) && String.Equals(nav0.Value, nav1.Value)) {
                        string0 = "true";
                        break;
                    }
                }
            }
        }
        saveOutput0.WriteString(string0);
    }

    static void ElementTextEquals(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> element) {
        XmlQueryNodeSequence nodeSeq0 = default;
        XmlQueryOutput q0 = runtime.Output;
        XmlQueryOutput saveOutput0 = q0;
        string string0 = "false";
        int subIter0 = -1;
        IList<XPathNavigator> typedSeq0 = XsltConvert.EnsureNodeSet(element);
        while (++subIter0 < typedSeq0.Count) {
            XPathNavigator node0 = typedSeq0[subIter0];
            if (node0.NodeType != XPathNodeType.Element || !runtime.IsQNameEqual(node0, /*text*/12, 1)) {
                continue;
            }
            XsltLibrary library0 = runtime.XsltFunctions;
            double num0 = 0d;
            IList<XPathItem> typedSeq1 = element;
            nodeSeq0 = XmlQueryNodeSequence.CreateOrReuse(nodeSeq0, node);
            if (library0.EqualityOperator(num0, typedSeq1, nodeSeq0)) {
                string0 = "true";
            }
            break;
        }
        saveOutput0.WriteString(string0);
    }

    static void ApplyConditions(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features)
    {
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        switch (ConditionRule(runtime, node))
        {
            case 0:
                AllConditions(runtime, node, features);
                return;
            case 1:
                NotAnyConditions(runtime, node, features);
                return;
            case 2:
                FeatureValueMatches(runtime, node, features);
                return;
            case 3:
                FeatureClassMatches(runtime, node, features);
                return;
            case 4:
                FeatureCategoryMatches(runtime, node, features);
                return;
            case 5:
                FeatureCategoryCountMatches(runtime, node, features);
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyConditionsDefault(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteStringUnchecked(node.Value);
                }
                return;
        }
    }

    static void ApplyConditionsDefault(XmlQueryRuntime runtime, XPathNavigator node)
    {
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        switch (ConditionRule(runtime, node))
        {
            case 0:
                AllConditions(runtime, node, EmptyStringSequence(runtime));
                return;
            case 1:
                NotAnyConditions(runtime, node, EmptyStringSequence(runtime));
                return;
            case 2:
                FeatureValueMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            case 3:
                FeatureClassMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            case 4:
                FeatureCategoryMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            case 5:
                FeatureCategoryCountMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyConditionsDefault(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteString(node.Value);
                }
                return;
        }
    }

    static void ApplyRoot(XmlQueryRuntime runtime, XPathNavigator node)
    {
        ParentIterator iter0 = new ParentIterator();
        XPathNavigator nav0 = null, nav1 = null;
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        int rule0 = -1;
        if (node.NodeType == XPathNodeType.Element) {
            if (runtime.IsQNameEqual(node, /*description*/14, 1)) {
                iter0.Create(node, /*segment*/runtime.GetNameFilter(2));
                rule0 = iter0.MoveNext() ? 3 : -1;
            }
            else if (runtime.IsQNameEqual(node, /*descriptionFormat*/2, 1)) {
                nav0 = SyncToNavigator(nav0, node);
                if (nav0.MoveToParent() && nav0.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(nav0, /*inventory*/0, 1)) {
                    nav1 = SyncToNavigator(nav1, nav0);
                    if (nav1.MoveToParent() && nav1.NodeType == XPathNodeType.Root) {
                        rule0 = 2;
                    }
                }
            }
        }
        else if (node.NodeType == XPathNodeType.Attribute) {
            rule0 = 1;
        }
        if (rule0 <= 0) {
            rule0 = (((1 << ((int)node.NodeType)) & 0xD) != 0) ? -1 : 0;
        }
        switch (rule0)
        {
            case 0:
                CopyIdentity(runtime, node);
                return;
            case 1:
                CopyIdentity(runtime, node);
                return;
            case 2:
                return;
            case 3:
                CopyDescription(runtime, node);
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyRoot(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteString(node.Value);
                }
                return;
        }
    }

    static void ApplyHyphen(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathNavigator> features, IList<XPathNavigator> preceding, XPathNavigator current)
    {
        XmlQueryNodeSequence nodeSeq0 = default;
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        switch (HyphenRule(runtime, node))
        {
            case 0:
                IList<XPathItem> features0 = XmlILStorageConverter.NavigatorsToItems(features);
                IList<XPathItem> preceding0 = XmlILStorageConverter.NavigatorsToItems(preceding);
                nodeSeq0 = XmlQueryNodeSequence.CreateOrReuse(nodeSeq0, current);
                DescriptionHyphen(runtime, node, features0, preceding0, nodeSeq0);
                return;
            case 1:
                ElementTextEquals(runtime, node, EmptyStringSequence(runtime));
                return;
            case 2:
                ElementCategoryMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyHyphenDefault(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteStringUnchecked(node.Value);
                }
                return;
        }
    }

    static void ApplyHyphenDefault(XmlQueryRuntime runtime, XPathNavigator node)
    {
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        switch (HyphenRule(runtime, node))
        {
            case 0:
                DescriptionHyphen(runtime, node, EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime));
                return;
            case 1:
                ElementTextEquals(runtime, node, EmptyStringSequence(runtime));
                return;
            case 2:
                ElementCategoryMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyHyphenDefault(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteString(node.Value);
                }
                return;
        }
    }

    static void ApplyHyphenElement(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> element)
    {
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        switch (HyphenRule(runtime, node))
        {
            case 0:
                DescriptionHyphen(runtime, node, EmptyStringSequence(runtime), EmptyStringSequence(runtime), EmptyStringSequence(runtime));
                return;
            case 1:
                ElementTextEquals(runtime, node, element);
                return;
            case 2:
                ElementCategoryMatches(runtime, node, element);
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyHyphenDefault(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteStringUnchecked(node.Value);
                }
                return;
        }
    }

    static void ApplyHyphenFollowing(XmlQueryRuntime runtime, XPathNavigator node, IList<XPathItem> features, IList<XPathItem> elementPreceding, IList<XPathItem> elementCurrent)
    {
        ContentIterator iter = new ContentIterator();
        XmlQueryOutput q0 = runtime.Output;
        switch (HyphenRule(runtime, node))
        {
            case 0:
                DescriptionHyphen(runtime, node, features, elementPreceding, elementCurrent);
                return;
            case 1:
                ElementTextEquals(runtime, node, EmptyStringSequence(runtime));
                return;
            case 2:
                ElementCategoryMatches(runtime, node, EmptyStringSequence(runtime));
                return;
            default:
                if (0 == ((1 << ((int)node.NodeType)) & 0x1FC)) {
                    iter.Create(node);
                    while (iter.MoveNext()) {
                        ApplyHyphenDefault(runtime, iter.Current);
                    }
                }
                else if (0 == ((1 << ((int)node.NodeType) ) & 0x18B)) {
                    q0.WriteString(node.Value);
                }
                return;
        }
    }

    static IList<XPathNavigator> descriptionHyphens(XmlQueryRuntime runtime) {
        XmlQueryNodeSequence seq = default;
        ElementContentIterator iter0 = new ElementContentIterator();
        XPathNavigator nav0 = null, nav1 = null;
        ElementContentIterator iter1 = new ElementContentIterator(), iter2 = new ElementContentIterator();
        if (!runtime.IsGlobalComputed(0)) {
            int globalIndex0 = 0;
            seq = XmlQueryNodeSequence.CreateOrReuse(seq);
            XmlQueryNodeSequence nestedSeq0 = seq;
            XPathNavigator split1_0 = nav0;
            nav1 = SyncToNavigator(nav1, runtime.ExternalContext.DefaultDataSource);
            nav1.MoveToRoot();
            nav0 = SyncToNavigator(split1_0, nav1);
            nav0.MoveToRoot();
            for (iter0.Create(nav0, /*inventory*/runtime.GetAtomizedName(0), runtime.GetAtomizedName(1)); iter0.MoveNext(); ) {
                for (iter1.Create(iter0.Current, /*descriptionFormat*/runtime.GetAtomizedName(2), runtime.GetAtomizedName(1)); iter1.MoveNext(); ) {
                    for (iter2.Create(iter1.Current, /*descriptionHyphens*/runtime.GetAtomizedName(3), runtime.GetAtomizedName(1)); iter2.MoveNext(); ) {
                        nestedSeq0.AddClone(iter2.Current);
                        nestedSeq0 = seq;
                    }
                }
            }
            runtime.SetGlobalValue(globalIndex0, seq);
        }
        return (IList<XPathNavigator>)runtime.GetGlobalValue(0);
    }

    private static object staticData = new byte[] { 0 ,233 ,253 ,0 ,0 ,0 ,0 ,1 ,2 ,13 ,10 ,0 ,1 ,2 ,32 ,32 ,0 ,0 ,0 ,1 ,0 ,0 ,0 ,0 ,0 ,1 ,1 ,8 ,116 ,101 ,120 ,116 ,47 ,120 ,109 ,108 ,0 ,0 ,0 ,1 ,1 ,0 ,0 ,0 ,0 ,16 ,0 ,0 ,0 ,9 ,105 ,110 ,118 ,101 ,110 ,116 ,111 ,114 ,121 ,0 ,17 ,100 ,101 ,115 ,99 ,114 ,105 ,112 ,116 ,105 ,111 ,110 ,70 ,111 ,114 ,109 ,97 ,116 ,18 ,100 ,101 ,115 ,99 ,114 ,105 ,112 ,116 ,105 ,111 ,110 ,72 ,121 ,112 ,104 ,101 ,110 ,115 ,5 ,99 ,108 ,97 ,115 ,115 ,7 ,102 ,101 ,97 ,116 ,117 ,114 ,101 ,8 ,112 ,111 ,115 ,105 ,116 ,105 ,111 ,110 ,8 ,99 ,97 ,116 ,101 ,103 ,111 ,114 ,121 ,5 ,99 ,111 ,117 ,110 ,116 ,17 ,100 ,101 ,115 ,99 ,114 ,105 ,112 ,116 ,105 ,111 ,110 ,72 ,121 ,112 ,104 ,101 ,110 ,8 ,102 ,101 ,97 ,116 ,117 ,114 ,101 ,115 ,8 ,102 ,111 ,114 ,65 ,110 ,121 ,79 ,102 ,4 ,116 ,101 ,120 ,116 ,8 ,110 ,111 ,116 ,65 ,110 ,121 ,79 ,102 ,11 ,100 ,101 ,115 ,99 ,114 ,105 ,112 ,116 ,105 ,111 ,110 ,7 ,115 ,101 ,103 ,109 ,101 ,110 ,116 ,0 ,0 ,0 ,0 ,3 ,0 ,0 ,0 ,5 ,1 ,9 ,1 ,15 ,1 ,1 ,0 ,0 ,0 ,0 ,12 ,1 ,0 ,0 ,0 ,0 ,1 ,0 ,0 ,0 ,18 ,100 ,101 ,115 ,99 ,114 ,105 ,112 ,116 ,105 ,111 ,110 ,72 ,121 ,112 ,104 ,101 ,110 ,115 ,0 ,0 ,0 ,0 };
}
