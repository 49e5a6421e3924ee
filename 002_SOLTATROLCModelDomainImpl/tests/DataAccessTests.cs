/*
 * Exercises DomainDataByFlid, the layer that reads and writes domain properties by numeric field
 * id instead of through typed properties. Each test builds objects with factories from the service
 * locator and gives them an owner before using them. The first test puts all its sets in one unit
 * of work, so a single Undo rolls them all back together. The other tests check four things: a
 * vector that was never made reads as empty and is not written on save; an unknown or wrong-kind
 * field id throws; ReplaceReferences moves references along with their incoming entries; and
 * ReferencedObjects lists references but not owned objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	/// <summary>
	/// Data access by field id, reference replacement and the referenced-objects list.
	/// </summary>
	public class DataAccessTests
	{
		/// <summary>
		/// Field ids handed to DomainDataByFlid. The tests rely on each id reaching the typed
		/// property its constant names; for example, a value set through kflidPubPageHeight reads
		/// back as PageHeight.
		/// </summary>
		private const int kflidPubName = 42001;
		private const int kflidPubDescription = 42002;
		private const int kflidPubPageHeight = 42003;
		private const int kflidPubIsLandscape = 42005;
		private const int kflidGlossName = 5109001;
		private const int kflidGlossAfterSeparator = 5109004;
		private const int kflidGlossFeatStructFrag = 5109008;
		private const int kflidGlossItems = 5109009;
		private const int kflidGlossTarget = 5109010;
		private const int kflidPhonDataEnvironments = 5099002;

		/// <summary>
		/// xUnit makes one instance of the class per test method, so every fact gets its own new
		/// project and no state carries over between facts.
		/// </summary>
		private readonly LcmCache m_cache = LcmCache.CreateNewProject("en", "xyz");

		/// <summary>
		/// Resolves a factory or service by interface from the project's service locator.
		/// </summary>
		private T Factory<T>() where T : class => m_cache.ServiceLocator.GetInstance<T>();

		private DomainDataByFlid Data => m_cache.DomainDataByFlid;

		/// <summary>
		/// The item is added to the project's GlossItemsOC so that it is owned and valid before any
		/// field of it is set or referenced.
		/// </summary>
		private IMoGlossItem NewGlossItem()
		{
			var item = Factory<IMoGlossItemFactory>().Create();
			m_cache.LangProject.GlossItemsOC.Add(item);
			return item;
		}

		[Fact]
		public void GetsAndSetsEachKindOfFieldByFlidAndRecordsTheSets()
		{
			int ws = m_cache.ServiceLocator.WritingSystems.DefaultAnalysisWritingSystem.Handle;
			var publication = Factory<IPublicationFactory>().Create();
			m_cache.LangProject.PublicationsOC.Add(publication);
			var item = NewGlossItem();
			var target = NewGlossItem();
			// child1, child2 and featStruc are left unowned here. The Replace into the owning
			// sequence and the SetObject on the owning FeatStructFrag field make item their owner,
			// as the later Owner asserts check.
			var child1 = Factory<IMoGlossItemFactory>().Create();
			var child2 = Factory<IMoGlossItemFactory>().Create();
			var featStruc = Factory<IFsFeatStrucFactory>().Create();
			// Set before the unit of work begins, and only read back through GetMultiString, the
			// one multi-string field this test covers.
			item.Name.set_String(ws, TsStringUtils.MakeString("noun", ws));

			// Every set between Begin and End belongs to one unit of work, so the single Undo
			// below must reverse all of them together, including the owning ones.
			m_cache.BeginUnitOfWork();
			Data.SetInteger(publication, kflidPubPageHeight, 792);
			Data.SetBoolean(publication, kflidPubIsLandscape, true);
			Data.SetUnicode(publication, kflidPubName, "Main");
			Data.SetString(publication, kflidPubDescription, TsStringUtils.MakeString("the main one", ws));
			Data.SetUnicode(item, kflidGlossAfterSeparator, "-");
			// On the reference field Target, SetObject adds item to target's ReferringObjects. On
			// the owning field on the next line, it makes item the owner instead.
			Data.SetObject(item, kflidGlossTarget, target);
			Data.SetObject(item, kflidGlossFeatStructFrag, featStruc);
			// Replace with start = end = 0 removes nothing and inserts both children at the front
			// of the empty sequence, which gives [child1, child2].
			Data.Replace(item, kflidGlossItems, 0, 0, new ICmObject[] { child1, child2 });
			m_cache.EndUnitOfWork();

			Assert.Equal(792, publication.PageHeight);
			Assert.Equal(792, Data.GetInteger(publication, kflidPubPageHeight));
			Assert.True(Data.GetBoolean(publication, kflidPubIsLandscape));
			Assert.Equal("Main", Data.GetUnicode(publication, kflidPubName));
			Assert.Equal("the main one", Data.GetString(publication, kflidPubDescription).Text);
			Assert.Equal("-", Data.GetUnicode(item, kflidGlossAfterSeparator));
			Assert.Equal("noun", Data.GetMultiString(item, kflidGlossName).get_String(ws).Text);
			Assert.Equal(target.Hvo, Data.GetObject(item, kflidGlossTarget));
			Assert.Equal(new ICmObject[] { item }, target.ReferringObjects);
			Assert.Same(item, featStruc.Owner);
			Assert.Equal(featStruc.Hvo, Data.GetObject(item, kflidGlossFeatStructFrag));
			Assert.Equal(2, Data.GetVectorSize(item, kflidGlossItems));
			Assert.Equal(child2.Hvo, Data.GetVectorItem(item, kflidGlossItems, 1));
			// child2 sits at position 1. The next test shows that an absent hvo gives -1.
			Assert.Equal(1, Data.GetObjectIndex(item, kflidGlossItems, child2.Hvo));
			Assert.Equal(new ICmObject[] { child1, child2 }, Data.GetVector(item, kflidGlossItems));
			Assert.Same(item, child1.Owner);

			// Undo brings back the values from before the unit of work: zero, false and null for
			// the scalars, strings and references, and an empty owning sequence.
			m_cache.Undo();
			Assert.Equal(0, publication.PageHeight);
			Assert.False(publication.IsLandscape);
			Assert.Null(publication.Name);
			Assert.Null(item.AfterSeparator);
			Assert.Null(item.TargetRA);
			Assert.Null(item.FeatStructFragOA);
			Assert.Equal(0, item.GlossItemsOS.Count);
		}

		[Fact]
		public void AVectorNeverMadeReadsEmptyAndStaysUnmade()
		{
			var item = NewGlossItem();
			var other = NewGlossItem();

			// item's GlossItems vector was never touched. It reads as size 0, index 0 gives
			// kNullHvo instead of throwing, and an absent hvo has index -1.
			Assert.Equal(0, Data.GetVectorSize(item, kflidGlossItems));
			Assert.Equal(LcmCache.kNullHvo, Data.GetVectorItem(item, kflidGlossItems, 0));
			Assert.Equal(-1, Data.GetObjectIndex(item, kflidGlossItems, other.Hvo));
			Assert.Empty(Data.GetVector(item, kflidGlossItems));

			// Saving shows that these reads did not create the vector: item's rt element has no
			// GlossItems child.
			var path = Path.GetTempFileName();
			try
			{
				m_cache.Save(path);
				// Single makes the test fail unless exactly one rt element carries item's guid.
				var element = XDocument.Load(path).Root.Elements("rt").Single(rt => (string)rt.Attribute("guid") == item.Guid.ToString());
				Assert.Null(element.Element("GlossItems"));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void AnUnknownFlidFailsInTheBaseClass()
		{
			var publication = Factory<IPublicationFactory>().Create();
			m_cache.LangProject.PublicationsOC.Add(publication);

			// An id the class does not have throws ArgumentException, and the message names both
			// the class and the id.
			var e = Assert.Throws<ArgumentException>(() => Data.GetInteger(publication, 99999));
			Assert.Contains("Publication", e.Message);
			Assert.Contains("99999", e.Message);
			// A known id used with the wrong accessor also throws. PageHeight is an integer field,
			// so SetBoolean on it is refused.
			Assert.Throws<ArgumentException>(() => Data.SetBoolean(publication, kflidPubPageHeight, true));
		}

		[Fact]
		public void ReplaceReferencesMovesEveryReferenceAndItsIncomingReference()
		{
			var phonemeSet = Factory<IPhPhonemeSetFactory>().Create();
			m_cache.LangProject.PhonologicalDataOA.PhonemeSetsOS.Add(phonemeSet);
			var oldPhoneme = Factory<IPhPhonemeFactory>().Create();
			var newPhoneme = Factory<IPhPhonemeFactory>().Create();
			phonemeSet.PhonemesOC.Add(oldPhoneme);
			phonemeSet.PhonemesOC.Add(newPhoneme);
			var context = Factory<IPhSimpleContextSegFactory>().Create();
			m_cache.LangProject.PhonologicalDataOA.ContextsOS.Add(context);
			context.FeatureStructureRA = oldPhoneme;
			var item = NewGlossItem();
			var oldTarget = NewGlossItem();
			var newTarget = NewGlossItem();
			item.TargetRA = oldTarget;

			// Each call moves the reference from the old object to the new one, and moves the
			// referrer's entry in ReferringObjects with it.
			Data.ReplaceReferences(oldPhoneme, newPhoneme);
			Data.ReplaceReferences(oldTarget, newTarget);

			Assert.Same(newPhoneme, context.FeatureStructureRA);
			Assert.Empty(oldPhoneme.ReferringObjects);
			Assert.Equal(new ICmObject[] { context }, newPhoneme.ReferringObjects);
			Assert.Same(newTarget, item.TargetRA);
			Assert.Empty(oldTarget.ReferringObjects);
			Assert.Equal(new ICmObject[] { item }, newTarget.ReferringObjects);
		}

		[Fact]
		public void ReplaceInAnOwningSequenceMovesTheItemsPutBack()
		{
			var environments = m_cache.LangProject.PhonologicalDataOA.EnvironmentsOS;
			var items = Enumerable.Range(0, 3).Select(i => Factory<IPhEnvironmentFactory>().Create()).ToArray();
			foreach (var environment in items)
				environments.Add(environment);

			// Positions 0 up to 3 are replaced by the same three environments in reverse order.
			// Because they were already owned there, they are put back rather than deleted: all
			// stay valid and the order becomes [2, 1, 0].
			Data.Replace(m_cache.LangProject.PhonologicalDataOA, kflidPhonDataEnvironments, 0, 3, items.Reverse().ToArray());

			Assert.Equal(items.Reverse(), environments);
			Assert.All(items, environment => Assert.True(environment.IsValidObject));
		}

		[Fact]
		public void ReplaceReferencesWithTheTargetItselfChangesNothing()
		{
			var constraint = Factory<IPhFeatureConstraintFactory>().Create();
			m_cache.LangProject.PhonologicalDataOA.FeatConstraintsOS.Add(constraint);
			var context = Factory<IPhSimpleContextNCFactory>().Create();
			m_cache.LangProject.PhonologicalDataOA.ContextsOS.Add(context);
			context.PlusConstrRS.Add(constraint);

			// Replacing an object by itself must leave exactly one entry in the sequence and one
			// referrer, with nothing dropped and nothing doubled.
			Data.ReplaceReferences(constraint, constraint);

			Assert.Equal(new[] { constraint }, context.PlusConstrRS);
			Assert.Equal(new ICmObject[] { context }, constraint.ReferringObjects);
		}

		[Fact]
		public void ReferencedObjectsListsReferencesNotOwnedObjects()
		{
			var item = NewGlossItem();
			var target = NewGlossItem();
			item.TargetRA = target;
			item.FeatStructFragOA = Factory<IFsFeatStrucFactory>().Create();
			item.GlossItemsOS.Add(Factory<IMoGlossItemFactory>().Create());

			// Only the TargetRA reference appears. The owned FeatStructFragOA and the owned child
			// in GlossItemsOS are left out.
			Assert.Equal(new ICmObject[] { target }, Data.ReferencedObjects(item));
		}
	}
}
