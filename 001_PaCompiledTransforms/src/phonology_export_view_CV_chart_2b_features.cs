using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

[GeneratedCode("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class phonology_export_view_CV_chart_2b_features {
	static Type[] ebTypes;
	static XPathNavigator SyncToNavigator(XPathNavigator navigatorThis, XPathNavigator navigatorThere) {
		if(navigatorThis != null && navigatorThis.MoveTo(navigatorThere))
			return navigatorThis;
		return navigatorThere.Clone();
	}
	static void Execute(XmlQueryRuntime runtime) {
		DecimalFormat(runtime);
		Root(runtime);
	}
	static void Root(XmlQueryRuntime runtime) {
		XmlQueryOutput output = runtime.Output;
		output.WriteStartRoot();
		ApplyTemplates(runtime, runtime.ExternalContext.DefaultDataSource);
		output.WriteEndRoot();
		return;
	}
	static void CopyIdentity(XmlQueryRuntime runtime, XPathNavigator current) {
		if(runtime.Output.StartCopy(current)) {
			UnionIterator union = default(UnionIterator);
			union.Create(runtime);
			AttributeIterator attributes = default(AttributeIterator);
			attributes.Create(current);
			ContentIterator content = default(ContentIterator);
			XPathNavigator next = attributes.MoveNext() ? attributes.Current : null;
			while(true) {
				SetIteratorResult result = union.MoveNext(next);
				if(result == SetIteratorResult.NoMoreNodes)
					break;
				switch(result) {
				case SetIteratorResult.InitRightIterator:
					content.Create(current);
					next = content.MoveNext() ? content.Current : null;
					break;
				case SetIteratorResult.NeedLeftNode:
					next = attributes.MoveNext() ? attributes.Current : null;
					break;
				case SetIteratorResult.NeedRightNode:
					next = content.MoveNext() ? content.Current : null;
					break;
				default:
					ApplyTemplates(runtime, union.Current);
					next = null;
					break;
				}
			}
			runtime.Output.EndCopy(current);
		}
	}
	static void CopyDescriptiveFeaturesTable(XmlQueryRuntime runtime, XPathNavigator current) {
		if(runtime.Output.StartCopy(current)) {
			XmlQueryNodeSequence cvTables = null;
			XPathNavigator parent = null;
			XPathNavigator table = null;
			ElementContentIterator siblingTables = default(ElementContentIterator);
			UnionIterator union = default(UnionIterator);
			union.Create(runtime);
			AttributeIterator attributes = default(AttributeIterator);
			attributes.Create(current);
			ContentIterator content = default(ContentIterator);
			XPathNavigator next = attributes.MoveNext() ? attributes.Current : null;
			while(true) {
				SetIteratorResult result = union.MoveNext(next);
				if(result == SetIteratorResult.NoMoreNodes)
					break;
				switch(result) {
				case SetIteratorResult.InitRightIterator:
					content.Create(current);
					next = content.MoveNext() ? content.Current : null;
					break;
				case SetIteratorResult.NeedLeftNode:
					next = attributes.MoveNext() ? attributes.Current : null;
					break;
				case SetIteratorResult.NeedRightNode:
					next = content.MoveNext() ? content.Current : null;
					break;
				default: {
					XPathNavigator item = union.Current;
					cvTables = XmlQueryNodeSequence.CreateOrReuse(cvTables);
					parent = SyncToNavigator(parent, current);
					if(parent.MoveToParent()) {
						siblingTables.Create(parent, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
						while(siblingTables.MoveNext()) {
							table = SyncToNavigator(table, siblingTables.Current);
							if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "CV chart")) {
								cvTables.AddClone(siblingTables.Current);
							}
						}
					}
					ApplyDescriptive(runtime, item, cvTables);
					next = null;
					break;
				}
				}
			}
			runtime.Output.EndCopy(current);
		}
	}
	static void CopyIdentityDescriptive(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> tableCV) {
		if(runtime.Output.StartCopy(current)) {
			UnionIterator union = default(UnionIterator);
			union.Create(runtime);
			AttributeIterator attributes = default(AttributeIterator);
			attributes.Create(current);
			ContentIterator content = default(ContentIterator);
			XPathNavigator next = attributes.MoveNext() ? attributes.Current : null;
			while(true) {
				SetIteratorResult result = union.MoveNext(next);
				if(result == SetIteratorResult.NoMoreNodes)
					break;
				switch(result) {
				case SetIteratorResult.InitRightIterator:
					content.Create(current);
					next = content.MoveNext() ? content.Current : null;
					break;
				case SetIteratorResult.NeedLeftNode:
					next = attributes.MoveNext() ? attributes.Current : null;
					break;
				case SetIteratorResult.NeedRightNode:
					next = content.MoveNext() ? content.Current : null;
					break;
				default:
					ApplyDescriptiveFromCopy(runtime, union.Current, tableCV);
					next = null;
					break;
				}
			}
			runtime.Output.EndCopy(current);
		}
	}
	static void CopyDescriptiveRowIfInChart(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> tableCV) {
		// A row is kept when one of its segments (td/ul/li) is a segment of the CV chart ($tableCV//span).
		IList<XPathNavigator> tables = XsltConvert.EnsureNodeSet(tableCV);
		ElementContentIterator cells = default(ElementContentIterator);
		ElementContentIterator lists = default(ElementContentIterator);
		ElementContentIterator items = default(ElementContentIterator);
		DescendantIterator spans = default(DescendantIterator);
		cells.Create(current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
		while(cells.MoveNext()) {
			lists.Create(cells.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
			while(lists.MoveNext()) {
				items.Create(lists.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
				while(items.MoveNext()) {
					for(int i = 0; i < tables.Count; i++) {
						spans.Create(tables[i], runtime.GetNameFilter(2), false);
						while(spans.MoveNext()) {
							if(string.Equals(items.Current.Value, spans.Current.Value)) {
								CopyIdentityDescriptive(runtime, current, tableCV);
								return;
							}
						}
					}
				}
			}
		}
	}
	static void CopyToneRow(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> tableCV) {
		// A tone row is copied as it is.
		CopyIdentityDescriptive(runtime, current, tableCV);
	}
	static void CopyDistinctiveFeaturesTable(XmlQueryRuntime runtime, XPathNavigator current) {
		if(runtime.Output.StartCopy(current)) {
			// $ancestor is the table itself.
			XmlQueryNodeSequence ancestor = XmlQueryNodeSequence.CreateOrReuse(null, current.Clone());
			// The picture is a run of '0' as long as the digit count of the number of rows (tbody/tr).
			double rowCount = 0;
			ElementContentIterator bodies = default(ElementContentIterator);
			ElementContentIterator rows = default(ElementContentIterator);
			bodies.Create(current, runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
			while(bodies.MoveNext()) {
				rows.Create(bodies.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
				while(rows.MoveNext()) {
					rowCount++;
				}
			}
			string positionKeyFormat = new string('0', XsltConvert.ToString(rowCount).Length);
			UnionIterator union = default(UnionIterator);
			union.Create(runtime);
			AttributeIterator attributes = default(AttributeIterator);
			attributes.Create(current);
			ContentIterator content = default(ContentIterator);
			XPathNavigator next = attributes.MoveNext() ? attributes.Current : null;
			while(true) {
				SetIteratorResult result = union.MoveNext(next);
				if(result == SetIteratorResult.NoMoreNodes)
					break;
				switch(result) {
				case SetIteratorResult.InitRightIterator:
					content.Create(current);
					next = content.MoveNext() ? content.Current : null;
					break;
				case SetIteratorResult.NeedLeftNode:
					next = attributes.MoveNext() ? attributes.Current : null;
					break;
				case SetIteratorResult.NeedRightNode:
					next = content.MoveNext() ? content.Current : null;
					break;
				default:
					ApplyDistinctive(runtime, union.Current, ancestor, positionKeyFormat);
					next = null;
					break;
				}
			}
			runtime.Output.EndCopy(current);
		}
	}
	static void CopyIdentityDistinctive(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> ancestor, string positionKeyFormat) {
		if(runtime.Output.StartCopy(current)) {
			UnionIterator union = default(UnionIterator);
			union.Create(runtime);
			AttributeIterator attributes = default(AttributeIterator);
			attributes.Create(current);
			ContentIterator content = default(ContentIterator);
			XPathNavigator next = attributes.MoveNext() ? attributes.Current : null;
			while(true) {
				SetIteratorResult result = union.MoveNext(next);
				if(result == SetIteratorResult.NoMoreNodes)
					break;
				switch(result) {
				case SetIteratorResult.InitRightIterator:
					content.Create(current);
					next = content.MoveNext() ? content.Current : null;
					break;
				case SetIteratorResult.NeedLeftNode:
					next = attributes.MoveNext() ? attributes.Current : null;
					break;
				case SetIteratorResult.NeedRightNode:
					next = content.MoveNext() ? content.Current : null;
					break;
				default:
					ApplyDistinctiveFromCopy(runtime, union.Current, ancestor, positionKeyFormat);
					next = null;
					break;
				}
			}
			runtime.Output.EndCopy(current);
		}
	}
	static void CopyUnivalentRow(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> ancestor) {
		// A univalent row has no picture: its position is written unpadded (picture "0").
		CopyBivalentRow(runtime, current, ancestor, "0");
	}
	static void CopyBivalentRow(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> ancestor, string positionKeyFormat) {
		XmlQueryOutput output = runtime.Output;
		// A key is the row's position among $ancestor/tbody/tr, the sign and the feature name (the first td).
		double position = 0;
		IList<XPathNavigator> tables = XsltConvert.EnsureNodeSet(ancestor);
		ElementContentIterator bodies = default(ElementContentIterator);
		ElementContentIterator rows = default(ElementContentIterator);
		for(int i = 0; i < tables.Count; i++) {
			bodies.Create(tables[i], runtime.GetAtomizedName(9), runtime.GetAtomizedName(1));
			while(bodies.MoveNext()) {
				rows.Create(bodies.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
				while(rows.MoveNext()) {
					if(rows.Current.ComparePosition(current) != XmlNodeOrder.After)
						position++;
				}
			}
		}
		string positionKey = runtime.XsltFunctions.FormatNumberDynamic(position, positionKeyFormat, new XmlQualifiedName("", ""), "");
		ElementContentIterator cells = default(ElementContentIterator);
		runtime.StartRtfConstruction(current.BaseURI, out output);
		output.WriteString(positionKey + "+");
		cells.Create(current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
		if(cells.MoveNext())
			WriteTextContent(runtime, cells.Current);
		XPathNavigator positionKeyPlus = runtime.EndRtfConstruction(out output);
		runtime.StartRtfConstruction(current.BaseURI, out output);
		output.WriteString(positionKey + "-");
		cells.Create(current, runtime.GetAtomizedName(4), runtime.GetAtomizedName(1));
		if(cells.MoveNext())
			WriteTextContent(runtime, cells.Current);
		XPathNavigator positionKeyMinus = runtime.EndRtfConstruction(out output);
		if(output.StartCopy(current)) {
			UnionIterator union = default(UnionIterator);
			union.Create(runtime);
			AttributeIterator attributes = default(AttributeIterator);
			attributes.Create(current);
			ContentIterator content = default(ContentIterator);
			XPathNavigator next = attributes.MoveNext() ? attributes.Current : null;
			while(true) {
				SetIteratorResult result = union.MoveNext(next);
				if(result == SetIteratorResult.NoMoreNodes)
					break;
				switch(result) {
				case SetIteratorResult.InitRightIterator:
					content.Create(current);
					next = content.MoveNext() ? content.Current : null;
					break;
				case SetIteratorResult.NeedLeftNode:
					next = attributes.MoveNext() ? attributes.Current : null;
					break;
				case SetIteratorResult.NeedRightNode:
					next = content.MoveNext() ? content.Current : null;
					break;
				default:
					ApplyTemplatesWithPositionKeys(runtime, union.Current, positionKeyPlus, positionKeyMinus);
					next = null;
					break;
				}
			}
			output.EndCopy(current);
		}
	}
	static void CopyPlusCell(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> positionKeyPlus) {
		XmlQueryOutput output = runtime.Output;
		if(output.StartCopy(current)) {
			output.WriteStartAttributeLocalName("title");
			output.WriteStringUnchecked(XsltConvert.ToString(positionKeyPlus));
			output.WriteEndAttribute();
			ContentIterator content = default(ContentIterator);
			content.Create(current);
			while(content.MoveNext()) {
				ApplyTemplates(runtime, content.Current);
			}
			output.EndCopy(current);
		}
	}
	static void CopyMinusCell(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> positionKeyMinus) {
		XmlQueryOutput output = runtime.Output;
		if(output.StartCopy(current)) {
			output.WriteStartAttributeLocalName("title");
			output.WriteStringUnchecked(XsltConvert.ToString(positionKeyMinus));
			output.WriteEndAttribute();
			ContentIterator content = default(ContentIterator);
			content.Create(current);
			while(content.MoveNext()) {
				ApplyTemplates(runtime, content.Current);
			}
			output.EndCopy(current);
		}
	}
	static void ApplyTemplates(XmlQueryRuntime runtime, XPathNavigator current) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator ancestorTable = null;
		XPathNavigator table = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 4, 1)) {
				if(string.Equals(current.Value, "–") || string.Equals(current.Value, "-")) {
					AncestorIterator minusAncestors = default(AncestorIterator);
					minusAncestors.Create(current, runtime.GetTypeFilter(XPathNodeType.All), false);
					while(minusAncestors.MoveNext()) {
						if(minusAncestors.Current.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(minusAncestors.Current, 0, 1)) {
							ancestorTable = SyncToNavigator(ancestorTable, minusAncestors.Current);
							if(XsltFunctions.StartsWith(ancestorTable.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? ancestorTable.Value : "", "distinctive features")) {
								match = 5;
								break;
							}
						}
					}
				}
				if(match == -1 && string.Equals(current.Value, "+")) {
					AncestorIterator plusAncestors = default(AncestorIterator);
					plusAncestors.Create(current, runtime.GetTypeFilter(XPathNodeType.All), false);
					while(plusAncestors.MoveNext()) {
						if(plusAncestors.Current.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(plusAncestors.Current, 0, 1)) {
							ancestorTable = SyncToNavigator(ancestorTable, plusAncestors.Current);
							if(XsltFunctions.StartsWith(ancestorTable.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? ancestorTable.Value : "", "distinctive features")) {
								match = 4;
								break;
							}
						}
					}
				}
			} else if(runtime.IsQNameEqual(current, 0, 1)) {
				table = SyncToNavigator(table, current);
				if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
					match = 3;
				} else {
					table = SyncToNavigator(table, current);
					if(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(table.Value, "descriptive features")) {
						match = 2;
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			CopyIdentity(runtime, current);
			break;
		case 2:
			CopyDescriptiveFeaturesTable(runtime, current);
			break;
		case 3:
			CopyDistinctiveFeaturesTable(runtime, current);
			break;
		case 4:
			XmlQueryItemSequence positionKeyPlus = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyPlusCell(runtime, current, positionKeyPlus);
			break;
		case 5:
			XmlQueryItemSequence positionKeyMinus = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyMinusCell(runtime, current, positionKeyMinus);
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyTemplates(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void ApplyDescriptive(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathNavigator> tableCV) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator body = null;
		XPathNavigator table = null;
		XPathNavigator classOwner = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 8, 1)) {
				body = SyncToNavigator(body, current);
				if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
					classOwner = SyncToNavigator(classOwner, body);
					if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "tone")) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							classOwner = SyncToNavigator(classOwner, table);
							if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "descriptive features")) {
								match = 3;
							}
						}
					}
				}
				if(match == -1) {
					body = SyncToNavigator(body, current);
					if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							classOwner = SyncToNavigator(classOwner, table);
							if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "descriptive features")) {
								match = 2;
							}
						}
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			CopyIdentityDescriptive(runtime, current, XmlILStorageConverter.NavigatorsToItems(tableCV));
			break;
		case 2:
			CopyDescriptiveRowIfInChart(runtime, current, XmlILStorageConverter.NavigatorsToItems(tableCV));
			break;
		case 3:
			CopyToneRow(runtime, current, XmlILStorageConverter.NavigatorsToItems(tableCV));
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyDescriptiveDefault(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void ApplyDescriptiveDefault(XmlQueryRuntime runtime, XPathNavigator current) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator body = null;
		XPathNavigator table = null;
		XPathNavigator classOwner = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 8, 1)) {
				body = SyncToNavigator(body, current);
				if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
					classOwner = SyncToNavigator(classOwner, body);
					if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "tone")) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							classOwner = SyncToNavigator(classOwner, table);
							if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "descriptive features")) {
								match = 3;
							}
						}
					}
				}
				if(match == -1) {
					body = SyncToNavigator(body, current);
					if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							classOwner = SyncToNavigator(classOwner, table);
							if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "descriptive features")) {
								match = 2;
							}
						}
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			XmlQueryItemSequence copyTableCV = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyIdentityDescriptive(runtime, current, copyTableCV);
			break;
		case 2:
			XmlQueryItemSequence rowTableCV = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyDescriptiveRowIfInChart(runtime, current, rowTableCV);
			break;
		case 3:
			XmlQueryItemSequence toneTableCV = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyToneRow(runtime, current, toneTableCV);
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyDescriptiveDefault(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void ApplyDescriptiveFromCopy(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> tableCV) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator body = null;
		XPathNavigator table = null;
		XPathNavigator classOwner = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 8, 1)) {
				body = SyncToNavigator(body, current);
				if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
					classOwner = SyncToNavigator(classOwner, body);
					if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "tone")) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							classOwner = SyncToNavigator(classOwner, table);
							if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "descriptive features")) {
								match = 3;
							}
						}
					}
				}
				if(match == -1) {
					body = SyncToNavigator(body, current);
					if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							classOwner = SyncToNavigator(classOwner, table);
							if(classOwner.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(classOwner.Value, "descriptive features")) {
								match = 2;
							}
						}
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			CopyIdentityDescriptive(runtime, current, tableCV);
			break;
		case 2:
			CopyDescriptiveRowIfInChart(runtime, current, tableCV);
			break;
		case 3:
			CopyToneRow(runtime, current, tableCV);
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyDescriptiveDefault(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void ApplyDistinctive(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathNavigator> ancestor, string positionKeyFormat) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator row = null;
		XPathNavigator body = null;
		XPathNavigator table = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 8, 1)) {
				row = SyncToNavigator(row, current);
				if(row.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(row.Value, "bivalent")) {
					body = SyncToNavigator(body, current);
					if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
								match = 3;
							}
						}
					}
				}
				if(match == -1) {
					row = SyncToNavigator(row, current);
					if(row.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(row.Value, "univalent")) {
						body = SyncToNavigator(body, current);
						if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
							table = SyncToNavigator(table, body);
							if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
								if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
									match = 2;
								}
							}
						}
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			CopyIdentityDistinctive(runtime, current, XmlILStorageConverter.NavigatorsToItems(ancestor), positionKeyFormat);
			break;
		case 2:
			CopyUnivalentRow(runtime, current, XmlILStorageConverter.NavigatorsToItems(ancestor));
			break;
		case 3:
			CopyBivalentRow(runtime, current, XmlILStorageConverter.NavigatorsToItems(ancestor), positionKeyFormat);
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyDistinctiveDefault(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void ApplyDistinctiveDefault(XmlQueryRuntime runtime, XPathNavigator current) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator row = null;
		XPathNavigator body = null;
		XPathNavigator table = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 8, 1)) {
				row = SyncToNavigator(row, current);
				if(row.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(row.Value, "bivalent")) {
					body = SyncToNavigator(body, current);
					if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
								match = 3;
							}
						}
					}
				}
				if(match == -1) {
					row = SyncToNavigator(row, current);
					if(row.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(row.Value, "univalent")) {
						body = SyncToNavigator(body, current);
						if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
							table = SyncToNavigator(table, body);
							if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
								if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
									match = 2;
								}
							}
						}
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			XmlQueryItemSequence copyAncestor = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyIdentityDistinctive(runtime, current, copyAncestor, "");
			break;
		case 2:
			XmlQueryItemSequence univalentAncestor = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyUnivalentRow(runtime, current, univalentAncestor);
			break;
		case 3:
			XmlQueryItemSequence bivalentAncestor = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
			CopyBivalentRow(runtime, current, bivalentAncestor, "");
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyDistinctiveDefault(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void ApplyDistinctiveFromCopy(XmlQueryRuntime runtime, XPathNavigator current, IList<XPathItem> ancestor, string positionKeyFormat) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator row = null;
		XPathNavigator body = null;
		XPathNavigator table = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 8, 1)) {
				row = SyncToNavigator(row, current);
				if(row.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(row.Value, "bivalent")) {
					body = SyncToNavigator(body, current);
					if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
						table = SyncToNavigator(table, body);
						if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
							if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
								match = 3;
							}
						}
					}
				}
				if(match == -1) {
					row = SyncToNavigator(row, current);
					if(row.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(row.Value, "univalent")) {
						body = SyncToNavigator(body, current);
						if(body.MoveToParent() && body.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(body, 9, 1)) {
							table = SyncToNavigator(table, body);
							if(table.MoveToParent() && table.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(table, 0, 1)) {
								if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
									match = 2;
								}
							}
						}
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			CopyIdentityDistinctive(runtime, current, ancestor, positionKeyFormat);
			break;
		case 2:
			CopyUnivalentRow(runtime, current, ancestor);
			break;
		case 3:
			CopyBivalentRow(runtime, current, ancestor, positionKeyFormat);
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyDistinctiveDefault(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static void WriteTextContent(XmlQueryRuntime runtime, XPathNavigator current) {
		XmlQueryOutput output = runtime.Output;
		if(((1 << (int)current.NodeType) & 508) == 0) {
			ContentIterator content = default(ContentIterator);
			content.Create(current);
			while(content.MoveNext()) {
				WriteTextContent(runtime, content.Current);
			}
		} else if(((1 << (int)current.NodeType) & 395) == 0) {
			output.WriteString(current.Value);
		}
	}
	static void ApplyTemplatesWithPositionKeys(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator positionKeyPlus, XPathNavigator positionKeyMinus) {
		XmlQueryOutput output = runtime.Output;
		XPathNavigator ancestorTable = null;
		XPathNavigator table = null;
		int match = -1;
		if(current.NodeType == XPathNodeType.Element) {
			if(runtime.IsQNameEqual(current, 4, 1)) {
				if(string.Equals(current.Value, "–") || string.Equals(current.Value, "-")) {
					AncestorIterator minusAncestors = default(AncestorIterator);
					minusAncestors.Create(current, runtime.GetTypeFilter(XPathNodeType.All), false);
					while(minusAncestors.MoveNext()) {
						if(minusAncestors.Current.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(minusAncestors.Current, 0, 1)) {
							ancestorTable = SyncToNavigator(ancestorTable, minusAncestors.Current);
							if(XsltFunctions.StartsWith(ancestorTable.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? ancestorTable.Value : "", "distinctive features")) {
								match = 5;
								break;
							}
						}
					}
				}
				if(match == -1 && string.Equals(current.Value, "+")) {
					AncestorIterator plusAncestors = default(AncestorIterator);
					plusAncestors.Create(current, runtime.GetTypeFilter(XPathNodeType.All), false);
					while(plusAncestors.MoveNext()) {
						if(plusAncestors.Current.NodeType == XPathNodeType.Element && runtime.IsQNameEqual(plusAncestors.Current, 0, 1)) {
							ancestorTable = SyncToNavigator(ancestorTable, plusAncestors.Current);
							if(XsltFunctions.StartsWith(ancestorTable.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? ancestorTable.Value : "", "distinctive features")) {
								match = 4;
								break;
							}
						}
					}
				}
			} else if(runtime.IsQNameEqual(current, 0, 1)) {
				table = SyncToNavigator(table, current);
				if(XsltFunctions.StartsWith(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) ? table.Value : "", "distinctive features")) {
					match = 3;
				} else {
					table = SyncToNavigator(table, current);
					if(table.MoveToAttribute(runtime.GetAtomizedName(2), runtime.GetAtomizedName(3)) && string.Equals(table.Value, "descriptive features")) {
						match = 2;
					}
				}
			}
		} else if(current.NodeType == XPathNodeType.Attribute) {
			match = 1;
		}
		switch(match <= 0 ? (((1 << (int)current.NodeType) & 13) != 0 ? -1 : 0) : match) {
		case 0:
		case 1:
			CopyIdentity(runtime, current);
			break;
		case 2:
			CopyDescriptiveFeaturesTable(runtime, current);
			break;
		case 3:
			CopyDistinctiveFeaturesTable(runtime, current);
			break;
		case 4:
			XmlQueryNodeSequence plusSequence = XmlQueryNodeSequence.CreateOrReuse(null, positionKeyPlus);
			CopyPlusCell(runtime, current, plusSequence);
			break;
		case 5:
			XmlQueryNodeSequence minusSequence = XmlQueryNodeSequence.CreateOrReuse(null, positionKeyMinus);
			CopyMinusCell(runtime, current, minusSequence);
			break;
		default:
			if(((1 << (int)current.NodeType) & 508) == 0) {
				ContentIterator content = default(ContentIterator);
				content.Create(current);
				while(content.MoveNext()) {
					ApplyTemplates(runtime, content.Current);
				}
			} else if(((1 << (int)current.NodeType) & 395) == 0) {
				output.WriteString(current.Value);
			}
			break;
		}
	}
	static int Init(XmlQueryRuntime runtime) {
		return runtime.XsltFunctions.RegisterDecimalFormat(new XmlQualifiedName("", ""), "Infinity", "NaN", ".,%‰0#;-");
	}
	static int DecimalFormat(XmlQueryRuntime runtime) {
		if(!runtime.IsGlobalComputed(0)) {
			runtime.SetGlobalValue(0, Init(runtime));
		}
		return (int)runtime.GetGlobalValue(0);
	}

	static object staticData = new byte[] {
		0, 233, 253, 0, 0, 1, 0, 1, 2, 13, 10, 0, 1, 2, 32, 32, 0, 0, 0, 1, 0, 0, 0, 0, 0, 1, 1, 8,
		116, 101, 120, 116, 47, 120, 109, 108, 0, 0, 0, 1, 1, 0, 0, 0, 0, 10, 0, 0, 0, 5,
		116, 97, 98, 108, 101, 28, 104, 116, 116, 112, 58, 47, 47, 119, 119, 119, 46, 119, 51, 46,
		111, 114, 103, 47, 49, 57, 57, 57, 47, 120, 104, 116, 109, 108, 5, 99, 108, 97, 115, 115,
		0, 2, 116, 100, 2, 117, 108, 2, 108, 105, 4, 115, 112, 97, 110, 2, 116, 114, 5, 116,
		98, 111, 100, 121, 0, 0, 0, 0, 4, 0, 0, 0, 5, 1, 0, 1, 7, 1, 4, 1, 1, 0, 0, 0, 0, 12,
		1, 0, 0, 0, 0, 1, 0, 0, 0, 42, 123, 117, 114, 110, 58, 115, 99, 104, 101, 109, 97, 115,
		45, 109, 105, 99, 114, 111, 115, 111, 102, 116, 45, 99, 111, 109, 58, 120, 115, 108, 116,
		45, 100, 101, 98, 117, 103, 125, 105, 110, 105, 116, 0, 0, 0, 0
	};
}
