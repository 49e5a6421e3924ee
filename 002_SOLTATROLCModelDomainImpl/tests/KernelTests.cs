/*
 * Checks the base rules every domain object follows. An object gets a positive Hvo only once it is
 * owned, moving it keeps it alive, and replacing an owned atomic value deletes the old one.
 * References are mirrored in the target's ReferringObjects, are refused for deleted or unowned
 * targets, and are cleared when the target is deleted. Deleting a feature removes its dependents
 * in a fixed order. String setters store NFD, and a set that changes nothing leaves nothing to
 * undo.
 */
using System;
using System.Linq;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	/// <summary>
	/// The rules the domain classes rest on: owning, references, deletion order, setters.
	/// </summary>
	public class KernelTests
	{
		private readonly LcmCache m_cache = LcmCache.CreateNewProject("en", "xyz");

		private T Factory<T>() where T : class => m_cache.ServiceLocator.GetInstance<T>();

		private IMoGlossItem NewGlossItem()
		{
			var item = Factory<IMoGlossItemFactory>().Create();
			m_cache.LangProject.GlossItemsOC.Add(item);
			return item;
		}

		[Fact]
		public void OwnerInitializesANewObjectAndMovingItTakesItFromItsOldOwner()
		{
			var parent = NewGlossItem();
			var child = Factory<IMoGlossItemFactory>().Create();
			// A factory-made object starts with the kNewObj Hvo. Adding it to an owner gives it a
			// positive Hvo and makes it valid.
			Assert.Equal(LcmCache.kNewObj, child.Hvo);

			m_cache.LangProject.GlossItemsOC.Add(child);
			Assert.True(child.Hvo > 0);
			Assert.True(child.IsValidObject);
			Assert.Same(m_cache.LangProject, child.Owner);

			// Adding the child to another owner removes it from GlossItemsOC without deleting it.
			parent.GlossItemsOS.Add(child);
			Assert.Same(parent, child.Owner);
			Assert.False(m_cache.LangProject.GlossItemsOC.Contains(child));
			Assert.True(child.IsValidObject);
		}

		[Fact]
		public void ReplacingAnOwnedAtomicValueDeletesTheOldOneAndNotesRefusesNull()
		{
			var agent = Factory<ICmAgentFactory>().Create();
			m_cache.LangProject.AgentsOC.Add(agent);
			var first = Factory<ICmAgentEvaluationFactory>().Create();
			agent.ApprovesOA = first;
			Assert.Same(agent, first.Owner);

			// The replaced evaluation is deleted, and its Hvo becomes kDeletedObj.
			agent.ApprovesOA = Factory<ICmAgentEvaluationFactory>().Create();
			Assert.False(first.IsValidObject);
			Assert.Equal(LcmCache.kDeletedObj, first.Hvo);

			var notes = Factory<IStTextFactory>().Create();
			agent.NotesOA = notes;
			// NotesOA refuses null with InvalidOperationException and keeps its current value.
			Assert.Throws<InvalidOperationException>(() => agent.NotesOA = null);
			Assert.Same(notes, agent.NotesOA);
		}

		[Fact]
		public void AReferenceIsListedOnItsTargetAndDroppedWhenTheTargetIsDeleted()
		{
			var item = NewGlossItem();
			var target = NewGlossItem();
			item.TargetRA = target;
			Assert.Equal(new ICmObject[] { item }, target.ReferringObjects);

			target.Delete();
			// The referrer survives; only its reference is nulled.
			Assert.Null(item.TargetRA);
			Assert.True(item.IsValidObject);
		}

		[Fact]
		public void AReferenceRefusesDeletedAndUnownedObjects()
		{
			var item = NewGlossItem();
			var deleted = NewGlossItem();
			deleted.Delete();
			// A deleted target throws LcmObjectDeletedException and a never-owned one throws
			// LcmObjectUninitializedException. Neither assignment leaves a value behind.
			Assert.Throws<LcmObjectDeletedException>(() => item.TargetRA = deleted);
			Assert.Throws<LcmObjectUninitializedException>(() => item.TargetRA = Factory<IMoGlossItemFactory>().Create());
			Assert.Null(item.TargetRA);
		}

		/// <summary>
		/// Deleting a feature: its own OnBeforeObjectDeleted collects the closed value that refers
		/// to it while ReferringObjects is full; its own RemoveObjectSideEffects deletes that value
		/// and the feature structure left empty, before DeleteObjectBasics deletes the owned symbolic
		/// value (whose own deletion would otherwise take the closed value first and leave the
		/// structure); a remaining referrer then drops its reference.
		/// </summary>
		[Fact]
		public void DeletionRunsInTheOrderOfTheProject()
		{
			// feature owns value. closedValue is owned by featStruc, which item owns, and refers
			// to both feature and value. ruleFeat refers to feature from the rule-feature list.
			var feature = Factory<IFsClosedFeatureFactory>().Create();
			m_cache.LangProject.FeaturesOC.Add(feature);
			var value = Factory<IFsSymFeatValFactory>().Create();
			feature.ValuesOC.Add(value);
			var item = NewGlossItem();
			var featStruc = Factory<IFsFeatStrucFactory>().Create();
			item.FeatStructFragOA = featStruc;
			var closedValue = Factory<IFsClosedValueFactory>().Create();
			featStruc.FeatureSpecsOC.Add(closedValue);
			closedValue.FeatureRA = feature;
			closedValue.ValueRA = value;
			var ruleFeat = Factory<IPhPhonRuleFeatFactory>().Create();
			m_cache.LangProject.PhonologicalDataOA.PhonRuleFeatsOA.PossibilitiesOS.Add(ruleFeat);
			ruleFeat.ItemRA = feature;

			feature.Delete();

			Assert.Equal(LcmCache.kDeletedObj, feature.Hvo);
			Assert.False(feature.IsValidObject);
			Assert.False(m_cache.LangProject.FeaturesOC.Contains(feature));
			Assert.False(value.IsValidObject);
			Assert.False(closedValue.IsValidObject);
			Assert.False(featStruc.IsValidObject);
			Assert.Null(item.FeatStructFragOA);
			Assert.Null(ruleFeat.ItemRA);
			// ruleFeat is only a referrer, so it survives with ItemRA nulled.
			Assert.True(ruleFeat.IsValidObject);
		}

		[Fact]
		public void SettersStoreNfdAndASameValueSetRecordsNothing()
		{
			var item = NewGlossItem();
			var publication = Factory<IPublicationFactory>().Create();
			m_cache.LangProject.PublicationsOC.Add(publication);
			int ws = m_cache.ServiceLocator.WritingSystems.DefaultAnalysisWritingSystem.Handle;
			item.AfterSeparator = "\u00e9";
			publication.Description = TsStringUtils.MakeString("\u00e9", ws);
			Assert.Equal("e\u0301", item.AfterSeparator);
			Assert.Equal("e\u0301", publication.Description.Text);

			// Every set here equals the stored value once normalized, and Type is given its own
			// value. The unit of work therefore records no change and CanUndo stays false.
			m_cache.BeginUnitOfWork();
			item.AfterSeparator = "\u00e9";
			publication.Description = TsStringUtils.MakeString("e\u0301", ws);
			item.Type = item.Type;
			m_cache.EndUnitOfWork();
			Assert.False(m_cache.CanUndo);

			// A real change records something, so CanUndo turns true.
			m_cache.BeginUnitOfWork();
			item.AfterSeparator = "-";
			m_cache.EndUnitOfWork();
			Assert.True(m_cache.CanUndo);
		}
	}
}
