/*
 * Drives MoGlossItem and the derivation-trace classes through their public interfaces, and checks
 * ownership, ordering, cascading deletion and the bookkeeping of incoming references. It uses
 * m_cache, m_services and Project from its base class, TwoAnalysisWsProjectTests. The helpers make
 * an item owned by the project, a child owned by an item's GlossItemsOS, or an unowned feature
 * structure for the caller to place. SaveAndLoad round-trips the cache through a temporary file
 * when a test needs to show that a property survives persistence.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	/// <summary>
	/// The behaviour of MoGlossItem and of the derivation traces (MoInflTemplateApp, MoInflAffixSlotApp,
	/// MoPhonolRuleApp), as a caller outside the assembly runs them.
	/// </summary>
	public class GlossAndTraceTests : TwoAnalysisWsProjectTests
	{
		#region Helpers
		/// <summary>
		/// Owned by Project.GlossItemsOC, so it is valid and can be referenced as soon as it is
		/// returned.
		/// </summary>
		private IMoGlossItem NewItem()
		{
			var item = m_services.GetInstance<IMoGlossItemFactory>().Create();
			Project.GlossItemsOC.Add(item);
			return item;
		}

		private IMoGlossItem NewChild(IMoGlossItem parent)
		{
			var child = m_services.GetInstance<IMoGlossItemFactory>().Create();
			parent.GlossItemsOS.Add(child);
			return child;
		}

		/// <summary>
		/// Returned unowned, so the caller must assign it to an owning property.
		/// </summary>
		private IFsFeatStruc NewStructure() => m_services.GetInstance<IFsFeatStrucFactory>().Create();

		/// <summary>
		/// Saves to a temporary file and loads a separate cache from it. The finally block removes
		/// the file whether Save or Load succeeds or throws.
		/// </summary>
		private LcmCache SaveAndLoad()
		{
			var path = Path.GetTempFileName();
			try
			{
				m_cache.Save(path);
				return LcmCache.Load(path);
			}
			finally
			{
				File.Delete(path);
			}
		}
		#endregion

		#region MoGlossItem
		[Fact]
		public void FragmentOwnsAStructureAndReplacingDeletesTheOldOne()
		{
			var item = NewItem();
			var first = NewStructure();
			item.FeatStructFragOA = first;
			Assert.Same(item, first.Owner);

			var second = NewStructure();
			// Assigning a second structure to the owning atomic field deletes the first, so first
			// is no longer valid.
			item.FeatStructFragOA = second;
			Assert.Same(item, second.Owner);
			Assert.False(first.IsValidObject);
		}

		[Fact]
		public void ChildItemsAreOwnedInOrderMovedAndDeletedOnRemove()
		{
			var parent = NewItem();
			var a = NewChild(parent);
			var c = NewChild(parent);
			var b = m_services.GetInstance<IMoGlossItemFactory>().Create();
			// Inserting at index 1 puts b between a and c, which gives [a, b, c].
			parent.GlossItemsOS.Insert(1, b);
			Assert.Equal(new[] { a, b, c }, parent.GlossItemsOS.ToArray());
			Assert.Same(parent, b.Owner);

			// Moving within the sequence, then to another item.
			parent.GlossItemsOS.Insert(0, c);
			// c was at index 2. Inserting it at 0 moves it and does not duplicate it, so the order
			// becomes [c, a, b].
			Assert.Equal(new[] { c, a, b }, parent.GlossItemsOS.ToArray());
			var other = NewItem();
			// Adding a to another item's sequence takes it out of parent and keeps it valid,
			// because a move is not a delete.
			other.GlossItemsOS.Add(a);
			Assert.Equal(new[] { c, b }, parent.GlossItemsOS.ToArray());
			Assert.Same(other, a.Owner);
			Assert.True(a.IsValidObject);

			// Remove on an owning sequence deletes the object, unlike the move above.
			parent.GlossItemsOS.Remove(c);
			Assert.False(c.IsValidObject);
			Assert.Equal(new[] { b }, parent.GlossItemsOS.ToArray());
		}

		[Fact]
		public void DeletingAnItemDeletesChildrenAndFragmentAndDropsItsTarget()
		{
			var item = NewItem();
			var child = NewChild(item);
			var grandChild = NewChild(child);
			item.FeatStructFragOA = NewStructure();
			var fragment = item.FeatStructFragOA;
			var target = NewItem();
			item.TargetRA = target;
			child.TargetRA = target;

			// Deletion cascades through owned objects (child, grandChild and the fragment) but not
			// through references. target survives and loses both incoming entries, the one from
			// item and the one from child.
			item.Delete();

			Assert.False(item.IsValidObject);
			Assert.False(child.IsValidObject);
			Assert.False(grandChild.IsValidObject);
			Assert.False(fragment.IsValidObject);
			Assert.True(target.IsValidObject);
			Assert.Empty(target.ReferringObjects);
			Assert.Equal(new[] { target }, Project.GlossItemsOC.ToArray());
		}
		#endregion

		#region Derivation traces
		[Fact]
		public void TemplateAppReferencesTemplateAndOwnsSlotAppsWithTheirReferences()
		{
			// Each target of a slot-application reference is owned by the project before it is
			// referenced.
			var template = m_services.GetInstance<IMoInflAffixTemplateFactory>().Create();
			Project.AffixTemplatesOC.Add(template);
			var slot = m_services.GetInstance<IMoInflAffixSlotFactory>().Create();
			Project.AffixSlotsOC.Add(slot);
			var form = m_services.GetInstance<IMoAffixFormFactory>().Create();
			Project.AffixFormsOC.Add(form);
			var msa = m_services.GetInstance<IMoInflAffMsaFactory>().Create();
			Project.AffixMsasOC.Add(msa);
			var templateApp = m_services.GetInstance<IMoInflTemplateAppFactory>().Create();
			Project.InflTemplateAppsOC.Add(templateApp);
			templateApp.TemplateRA = template;
			var slotApp = m_services.GetInstance<IMoInflAffixSlotAppFactory>().Create();
			var otherSlotApp = m_services.GetInstance<IMoInflAffixSlotAppFactory>().Create();
			templateApp.SlotAppsOS.Add(slotApp);
			// slotApp was added first, and otherSlotApp is inserted at 0, which gives
			// [otherSlotApp, slotApp].
			templateApp.SlotAppsOS.Insert(0, otherSlotApp);
			slotApp.SlotRA = slot;
			slotApp.AffixFormRA = form;
			slotApp.AffixMsaRA = msa;
			otherSlotApp.SlotRA = slot;

			Assert.Equal(new[] { otherSlotApp, slotApp }, templateApp.SlotAppsOS.ToArray());
			Assert.Same(templateApp, slotApp.Owner);
			Assert.Equal(new ICmObject[] { templateApp }, template.ReferringObjects.ToArray());
			// slot has two referrers, so the check is made on sets and the order of
			// ReferringObjects does not matter.
			Assert.Equal(new HashSet<ICmObject> { slotApp, otherSlotApp }, new HashSet<ICmObject>(slot.ReferringObjects));
			Assert.Equal(new ICmObject[] { slotApp }, form.ReferringObjects.ToArray());
			Assert.Equal(new ICmObject[] { slotApp }, msa.ReferringObjects.ToArray());

			// Saved and loaded, the MSA reference comes back (the persistence test leaves it null).
			var loadedSlotApp = SaveAndLoad().LangProject.InflTemplateAppsOC.Single().SlotAppsOS[1];
			// Index 1 is slotApp, following the order asserted above. The comparison is by Guid
			// because the loaded cache holds different instances.
			Assert.Equal(msa.Guid, loadedSlotApp.AffixMsaRA.Guid);

			// Deleting a target clears the reference to it.
			form.Delete();
			// Deleting form nulls only AffixFormRA. SlotRA, which points at the surviving slot, is
			// untouched.
			Assert.Null(slotApp.AffixFormRA);
			Assert.Same(slot, slotApp.SlotRA);

			// Deleting the trace deletes its slot applications and drops their references.
			templateApp.Delete();
			Assert.False(slotApp.IsValidObject);
			Assert.False(otherSlotApp.IsValidObject);
			Assert.Empty(template.ReferringObjects);
			Assert.Empty(slot.ReferringObjects);
			// msa had only slotApp as a referrer, so its list empties once slotApp is deleted
			// along with its owner.
			Assert.Empty(msa.ReferringObjects);
		}

		[Fact]
		public void RuleAppReferencesAnyObjectAndKeepsItsFlag()
		{
			var rule = m_services.GetInstance<IPhSegmentRuleFactory>().Create();
			Project.PhonologicalDataOA.PhonRulesOS.Add(rule);
			var ruleApp = m_services.GetInstance<IMoPhonolRuleAppFactory>().Create();
			Project.PhonolRuleAppsOC.Add(ruleApp);
			// RuleRA accepts a rule here and a gloss item below.
			ruleApp.RuleRA = rule;
			ruleApp.VacuousApp = true;
			Assert.Equal(new ICmObject[] { ruleApp }, rule.ReferringObjects.ToArray());

			var otherTarget = m_services.GetInstance<IMoGlossItemFactory>().Create();
			Project.GlossItemsOC.Add(otherTarget);
			// Retargeting moves the entry from rule's ReferringObjects to otherTarget's.
			ruleApp.RuleRA = otherTarget;
			Assert.Empty(rule.ReferringObjects);
			Assert.Equal(new ICmObject[] { ruleApp }, otherTarget.ReferringObjects.ToArray());

			otherTarget.Delete();
			// Deleting the target nulls RuleRA and leaves VacuousApp unchanged.
			Assert.Null(ruleApp.RuleRA);
			Assert.True(ruleApp.VacuousApp);

			ruleApp.RuleRA = rule;
			ruleApp.Delete();
			Assert.Empty(rule.ReferringObjects);
		}
		#endregion
	}
}
