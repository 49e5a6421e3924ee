/*
 * Checks the cache's unit-of-work undo stack. Edits made between BeginUnitOfWork and EndUnitOfWork
 * are undone and redone as one step, covering plain values, multi-strings, atomic and sequence
 * references, owned objects, creation and deletion. Setup done before BeginUnitOfWork is expected
 * to survive Undo. Besides the values themselves, the tests check that ReferringObjects stays
 * consistent on both ends of every reference after undo and redo.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	public class UndoTests
	{
		/// <summary>
		/// xUnit creates a new instance per test, so every test starts from its own new project.
		/// </summary>
		private readonly LcmCache m_cache = LcmCache.CreateNewProject("en", "xyz");

		private T Factory<T>() where T : class => m_cache.ServiceLocator.GetInstance<T>();

		private IPublication AddPublication()
		{
			var publication = Factory<IPublicationFactory>().Create();
			m_cache.LangProject.PublicationsOC.Add(publication);
			return publication;
		}

		[Fact]
		public void UnitOfValuesReferenceAndOwnedObjectIsUndoneAndRedone()
		{
			var publication = AddPublication();
			publication.Name = "Old";
			var division = Factory<IPubDivisionFactory>().Create();
			publication.DivisionsOS.Add(division);
			var oldLayout = Factory<IPubPageLayoutFactory>().Create();
			division.PageLayoutOA = oldLayout;
			oldLayout.Name = "Old layout";
			// A new project already has this object, which serves as the owner of the natural
			// classes and contexts below.
			var phonData = m_cache.LangProject.PhonologicalDataOA;
			var oldClass = Factory<IPhNaturalClassFactory>().Create();
			var newClass = Factory<IPhNaturalClassFactory>().Create();
			phonData.NaturalClassesOS.Add(oldClass);
			phonData.NaturalClassesOS.Add(newClass);
			var context = Factory<IPhSimpleContextNCFactory>().Create();
			phonData.ContextsOS.Add(context);
			context.FeatureStructureRA = oldClass;
			int ws = m_cache.WritingSystemFactory.UserWs;

			// One unit mixes a string, a TsString, a bool, an int, an atomic reference move and
			// the replacement of an owned object.
			m_cache.BeginUnitOfWork();
			publication.Name = "New";
			publication.Description = TsStringUtils.MakeString("new", ws);
			publication.IsLandscape = true;
			publication.PageHeight = 11;
			context.FeatureStructureRA = newClass;
			var newLayout = Factory<IPubPageLayoutFactory>().Create();
			// Assigning a new owned layout replaces the old one, and the old one is deleted, as
			// the next assertion shows.
			division.PageLayoutOA = newLayout;
			m_cache.EndUnitOfWork();
			Assert.False(oldLayout.IsValidObject);

			// Undo must restore every value: PageHeight goes back to 0 and Description to empty
			// text. oldLayout becomes valid again with division as its owner, and newLayout
			// becomes invalid.
			m_cache.Undo();
			Assert.Equal(new object[] { "Old", "", false, 0, oldClass, oldLayout, division, "Old layout", true, false },
				new object[] { publication.Name, publication.Description.Text, publication.IsLandscape, publication.PageHeight, context.FeatureStructureRA,
					division.PageLayoutOA, oldLayout.Owner, oldLayout.Name, oldLayout.IsValidObject, newLayout.IsValidObject });
			// The reference move is undone on both ends: oldClass again lists context as a
			// referrer, and newClass lists none.
			Assert.Equal(new ICmObject[] { context }, oldClass.ReferringObjects);
			Assert.Empty(newClass.ReferringObjects);
			Assert.True(m_cache.CanRedo);

			// Redo replays the whole unit. After it the redo stack is empty and undo is available
			// again.
			m_cache.Redo();
			Assert.Equal(new object[] { "New", "new", true, 11, newClass, newLayout, division, false, true },
				new object[] { publication.Name, publication.Description.Text, publication.IsLandscape, publication.PageHeight, context.FeatureStructureRA,
					division.PageLayoutOA, newLayout.Owner, oldLayout.IsValidObject, newLayout.IsValidObject });
			Assert.Empty(oldClass.ReferringObjects);
			Assert.Equal(new ICmObject[] { context }, newClass.ReferringObjects);
			Assert.True(m_cache.CanUndo);
			Assert.False(m_cache.CanRedo);
		}

		[Fact]
		public void CreationIsUndone()
		{
			// Creation happens inside the unit, so Undo removes the publication from the
			// collection and invalidates it together with the division it owns.
			m_cache.BeginUnitOfWork();
			var publication = AddPublication();
			var division = Factory<IPubDivisionFactory>().Create();
			publication.DivisionsOS.Add(division);
			m_cache.EndUnitOfWork();

			m_cache.Undo();
			Assert.Empty(m_cache.LangProject.PublicationsOC);
			Assert.False(publication.IsValidObject);
			Assert.False(division.IsValidObject);
		}

		[Fact]
		public void DeletionIsUndoneWithOwnedObjectsAndReferences()
		{
			var glossItems = m_cache.LangProject.GlossItemsOC;
			var deleted = Factory<IMoGlossItemFactory>().Create();
			var referrer = Factory<IMoGlossItemFactory>().Create();
			glossItems.Add(deleted);
			glossItems.Add(referrer);
			int ws = m_cache.WritingSystemFactory.UserWs;
			deleted.Name.set_String(ws, TsStringUtils.MakeString("person", ws));
			deleted.Type = 2;
			var child = Factory<IMoGlossItemFactory>().Create();
			deleted.GlossItemsOS.Add(child);
			child.TargetRA = referrer;
			var fragment = Factory<IFsFeatStrucFactory>().Create();
			deleted.FeatStructFragOA = fragment;
			var spec = Factory<IFsClosedValueFactory>().Create();
			fragment.FeatureSpecsOC.Add(spec);
			referrer.TargetRA = deleted;

			// The deleted item owns a child and a feature-structure fragment. It is the target of
			// referrer, and its own child targets referrer.
			m_cache.BeginUnitOfWork();
			deleted.Delete();
			m_cache.EndUnitOfWork();
			// Deleting the target clears the reference that referrer held.
			Assert.Null(referrer.TargetRA);

			// brought back twice from the same record: nothing is doubled
			m_cache.Undo();
			// Redo deletes again, so the following Undo restores from the same record a second
			// time.
			m_cache.Redo();
			Assert.False(deleted.IsValidObject || child.IsValidObject || fragment.IsValidObject || spec.IsValidObject);
			m_cache.Undo();
			// The restored item returns to its original place in the collection, before referrer.
			Assert.Equal(new ICmObject[] { deleted, referrer }, glossItems);
			Assert.True(deleted.IsValidObject && child.IsValidObject && fragment.IsValidObject && spec.IsValidObject);
			Assert.Equal("person", deleted.Name.get_String(ws).Text);
			Assert.Equal(2, deleted.Type);
			Assert.Equal(new[] { child }, deleted.GlossItemsOS);
			Assert.Same(fragment, deleted.FeatStructFragOA);
			Assert.Equal(new[] { spec }, fragment.FeatureSpecsOC);
			Assert.Same(deleted, child.Owner);
			Assert.Same(deleted, referrer.TargetRA);
			Assert.Equal(new ICmObject[] { referrer }, deleted.ReferringObjects);
			Assert.Same(referrer, child.TargetRA);
			Assert.Equal(new ICmObject[] { child }, referrer.ReferringObjects);
			Assert.Empty(fragment.ReferringObjects);

			// the references are counted once: dropping them leaves no referrer behind
			referrer.TargetRA = null;
			child.TargetRA = null;
			Assert.Empty(deleted.ReferringObjects);
			Assert.Empty(referrer.ReferringObjects);
		}

		[Fact]
		public void UndoneDeletionLeavesNoOwnerAmongTheReferrersOfWhatItOwns()
		{
			// Deletes a division owning a layout and an agent owning an evaluation. After undo,
			// ownership must not be counted as a reference to the restored owned objects.
			var division = Factory<IPubDivisionFactory>().Create();
			AddPublication().DivisionsOS.Add(division);
			var layout = Factory<IPubPageLayoutFactory>().Create();
			division.PageLayoutOA = layout;
			var agent = Factory<ICmAgentFactory>().Create();
			m_cache.LangProject.AgentsOC.Add(agent);
			var approves = Factory<ICmAgentEvaluationFactory>().Create();
			agent.ApprovesOA = approves;

			m_cache.BeginUnitOfWork();
			division.Delete();
			agent.Delete();
			m_cache.EndUnitOfWork();
			m_cache.Undo();
			Assert.Empty(layout.ReferringObjects);
			Assert.Empty(approves.ReferringObjects);
		}

		[Fact]
		public void VectorChangeIsUndone()
		{
			var phonData = m_cache.LangProject.PhonologicalDataOA;
			var constraints = Enumerable.Range(0, 3).Select(i => Factory<IPhFeatureConstraintFactory>().Create()).ToArray();
			foreach (var constraint in constraints)
				phonData.FeatConstraintsOS.Add(constraint);
			var context = Factory<IPhSimpleContextNCFactory>().Create();
			phonData.ContextsOS.Add(context);
			context.PlusConstrRS.Add(constraints[0]);
			context.PlusConstrRS.Add(constraints[1]);

			m_cache.BeginUnitOfWork();
			// Replace(0, 1, ...) swaps the single item at index 0 for two items, so [c0, c1]
			// becomes [c2, c1, c1] and c1 is referenced twice.
			context.PlusConstrRS.Replace(0, 1, new ICmObject[] { constraints[2], constraints[1] });
			m_cache.EndUnitOfWork();
			Assert.Equal(new[] { constraints[2], constraints[1], constraints[1] }, context.PlusConstrRS);

			m_cache.Undo();
			// Undo restores [c0, c1]. c2 loses its referrer, and c0 gets its referrer back.
			Assert.Equal(new[] { constraints[0], constraints[1] }, context.PlusConstrRS);
			Assert.Equal(new ICmObject[] { context }, constraints[0].ReferringObjects);
			Assert.Empty(constraints[2].ReferringObjects);
			// Removing the one remaining c1 must leave no referrer, which shows undo dropped the
			// extra count added by the duplicate.
			context.PlusConstrRS.Remove(constraints[1]);
			Assert.Empty(constraints[1].ReferringObjects);
		}

		[Fact]
		public void MultiStringEditIsUndoneAndRedone()
		{
			var naturalClass = Factory<IPhNaturalClassFactory>().Create();
			m_cache.LangProject.PhonologicalDataOA.NaturalClassesOS.Add(naturalClass);
			int ws = m_cache.ServiceLocator.WritingSystems.DefaultAnalysisWritingSystem.Handle;
			naturalClass.Name.set_String(ws, TsStringUtils.MakeString("Consonants", ws));

			m_cache.BeginUnitOfWork();
			// Setting text equal to what is already stored leaves nothing to undo, so CanUndo
			// stays false.
			naturalClass.Name.set_String(ws, TsStringUtils.MakeString("Consonants", ws));
			m_cache.EndUnitOfWork();
			Assert.False(m_cache.CanUndo);

			m_cache.BeginUnitOfWork();
			naturalClass.Name.set_String(ws, TsStringUtils.MakeString("Cons", ws));
			naturalClass.Abbreviation.set_String(ws, TsStringUtils.MakeString("C", ws));
			m_cache.EndUnitOfWork();

			// Undo reverts both multi-strings together. Abbreviation was never set before the
			// unit, so it reads as empty text.
			m_cache.Undo();
			Assert.Equal(new[] { "Consonants", "" }, new[] { naturalClass.Name.get_String(ws).Text, naturalClass.Abbreviation.get_String(ws).Text });
			m_cache.Redo();
			Assert.Equal(new[] { "Cons", "C" }, new[] { naturalClass.Name.get_String(ws).Text, naturalClass.Abbreviation.get_String(ws).Text });
		}

		/// <summary>
		/// The feature's cascade deletes its default, whose deletion runs the cascade again.
		/// </summary>
		[Fact]
		public void DeletingAFeatureWhoseDefaultIsOnItIsUndoneOnce()
		{
			// The feature owns spec as its default, and spec refers back to the feature, so
			// deleting the feature reaches spec twice.
			var feature = Factory<IFsClosedFeatureFactory>().Create();
			m_cache.LangProject.FeaturesOC.Add(feature);
			var spec = Factory<IFsClosedValueFactory>().Create();
			feature.DefaultOA = spec;
			spec.FeatureRA = feature;

			m_cache.BeginUnitOfWork();
			feature.Delete();
			m_cache.EndUnitOfWork();
			// A single Undo must restore spec exactly once, even though the cascade reached it
			// twice.
			m_cache.Undo();

			Assert.True(spec.IsValidObject);
			Assert.Same(spec, feature.DefaultOA);
			Assert.Empty(spec.ReferringObjects);
			// Saving and counting the rt elements whose guid matches spec checks that the restored
			// object is written only once. The finally block removes the temp file even when the
			// assertion fails.
			var path = Path.GetTempFileName();
			try
			{
				m_cache.Save(path);
				Assert.Single(XDocument.Load(path).Root.Elements("rt"), rt => (string)rt.Attribute("guid") == spec.Guid.ToString());
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
