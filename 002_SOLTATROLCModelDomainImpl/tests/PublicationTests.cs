/*
 * Exercises publication objects in a fresh project: owned-atomic ownership, the BindingEdge and
 * IsLeftBound pairing, the default Description of an unset string, and how an equal description is
 * stored. Each test builds its objects through the private helpers. These create objects with
 * factories from the service locator and attach them into the language project, so every object
 * has an owner before a test touches it.
 */
using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	public class PublicationTests
	{
		/// <summary>
		/// xUnit constructs the class once per test, so each test gets its own new project and no
		/// state carries over between tests.
		/// </summary>
		private readonly LcmCache m_cache = LcmCache.CreateNewProject("en", "xyz");

		private int AnalysisWs => m_cache.ServiceLocator.WritingSystems.DefaultAnalysisWritingSystem.Handle;

		private T Factory<T>() where T : class => m_cache.ServiceLocator.GetInstance<T>();

		private IPublication AddPublication()
		{
			var publication = Factory<IPublicationFactory>().Create();
			m_cache.LangProject.PublicationsOC.Add(publication);
			return publication;
		}

		private IPubDivision AddDivision(IPublication publication)
		{
			var division = Factory<IPubDivisionFactory>().Create();
			publication.DivisionsOS.Add(division);
			return division;
		}

		private IPubPageLayout AddPageLayout()
		{
			var layout = Factory<IPubPageLayoutFactory>().Create();
			// The layout goes into a division of a new publication, which gives it an owner chain
			// up to the language project. The publication and division are not returned.
			AddDivision(AddPublication()).PageLayoutOA = layout;
			return layout;
		}

		[Fact]
		public void DivisionOwnsItsLayoutAndHeaderFooterSet()
		{
			var publication = AddPublication();
			var division = AddDivision(publication);
			var layout = Factory<IPubPageLayoutFactory>().Create();
			var hfSet = Factory<IPubHFSetFactory>().Create();

			division.PageLayoutOA = layout;
			division.HFSetOA = hfSet;

			Assert.Same(division, layout.Owner);
			Assert.Same(division, hfSet.Owner);
			// Clearing the owning property is expected to delete the header/footer set, not just
			// detach it.
			division.HFSetOA = null;
			Assert.False(hfSet.IsValidObject);
		}

		[Theory]
		[InlineData(BindingSide.Left, true)]
		[InlineData(BindingSide.Right, false)]
		public void IsLeftBoundIsTrueOnlyForLeftAndSetsTheBindingEdge(BindingSide side, bool leftBound)
		{
			var publication = AddPublication();
			publication.BindingEdge = side;
			Assert.Equal(leftBound, publication.IsLeftBound);

			// Writing the opposite value and then the original checks that the setter writes
			// BindingEdge in both directions, ending back at side.
			publication.IsLeftBound = !leftBound;
			publication.IsLeftBound = leftBound;

			Assert.Equal(side, publication.BindingEdge);
		}

		[Theory]
		[InlineData("Publication")]
		[InlineData("PubPageLayout")]
		public void AnUnsetDescriptionReadsAsAnEmptyStringInTheUserWritingSystem(string className)
		{
			// Both objects are fresh, and Description is never assigned to either of them.
			ITsString description = className == "Publication" ? AddPublication().Description : AddPageLayout().Description;

			Assert.Equal("", description.Text);
			Assert.Equal(m_cache.WritingSystemFactory.UserWs, description.WritingSystem);
		}

		/// <summary>Publication's Description takes this path in KernelTests' setter test.</summary>
		[Fact]
		public void SettingAPageLayoutDescriptionStoresItInNfdAndAnEqualOneRecordsNothing()
		{
			var layout = AddPageLayout();
			layout.Description = TsStringUtils.MakeString("caf\u00e9", AnalysisWs);
			// The second value is canonically equal to the first (precomposed U+00E9 versus e
			// followed by U+0301). The text read back is the decomposed form, and CanUndo stays
			// false because the unit recorded no change.
			m_cache.BeginUnitOfWork();
			layout.Description = TsStringUtils.MakeString("cafe\u0301", AnalysisWs);
			m_cache.EndUnitOfWork();

			Assert.Equal("cafe\u0301", layout.Description.Text);
			Assert.False(m_cache.CanUndo);
		}
	}
}
