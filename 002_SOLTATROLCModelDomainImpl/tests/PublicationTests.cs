using SOLTATRO.LCModel.Core.KernelInterfaces;
using SOLTATRO.LCModel.Core.Text;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	public class PublicationTests
	{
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
			AddDivision(AddPublication()).PageLayoutOA = layout;
			return layout;
		}

		[Fact]
		public void PublicationKeepsItsValuesNfdAndItsDivisionsInOrder()
		{
			var publication = AddPublication();
			publication.Name = "R\u00e9sum\u00e9";
			publication.Description = TsStringUtils.MakeString("the whole book", AnalysisWs);
			publication.PageHeight = 792000;
			publication.PageWidth = 612000;
			publication.IsLandscape = true;
			publication.GutterMargin = 18000;
			publication.GutterLoc = 1;
			publication.FootnoteSepWidth = 333;
			publication.PaperHeight = 842000;
			publication.PaperWidth = 595000;
			publication.BindingEdge = BindingSide.Right;
			publication.SheetLayout = MultiPageLayout.kBooklet;
			publication.SheetsPerSig = 4;
			publication.BaseFontSize = 10000;
			publication.BaseLineSpacing = -12000;
			var first = AddDivision(publication);
			var second = AddDivision(publication);

			Assert.Equal("Re\u0301sume\u0301", publication.Name);
			Assert.Equal(TsStringUtils.MakeString("the whole book", AnalysisWs), publication.Description);
			Assert.Equal(new[] { 792000, 612000, 18000, 1, 333, 842000, 595000, 4, 10000, -12000 },
				new[] { publication.PageHeight, publication.PageWidth, publication.GutterMargin, publication.GutterLoc, publication.FootnoteSepWidth,
					publication.PaperHeight, publication.PaperWidth, publication.SheetsPerSig, publication.BaseFontSize, publication.BaseLineSpacing });
			Assert.True(publication.IsLandscape);
			Assert.Equal(BindingSide.Right, publication.BindingEdge);
			Assert.Equal(MultiPageLayout.kBooklet, publication.SheetLayout);
			Assert.Equal(new[] { first, second }, publication.DivisionsOS);
			Assert.Same(publication, first.Owner);
		}

		[Fact]
		public void DivisionOwnsItsLayoutAndHeaderFooterSetAndKeepsItsValues()
		{
			var publication = AddPublication();
			var division = AddDivision(publication);
			var layout = Factory<IPubPageLayoutFactory>().Create();
			var hfSet = Factory<IPubHFSetFactory>().Create();

			division.DifferentFirstHF = true;
			division.DifferentEvenHF = true;
			division.StartAt = DivisionStartOption.OddPage;
			division.NumColumns = 2;
			division.PageLayoutOA = layout;
			division.HFSetOA = hfSet;

			Assert.Same(division, layout.Owner);
			Assert.Same(division, hfSet.Owner);
			Assert.True(division.DifferentFirstHF);
			Assert.True(division.DifferentEvenHF);
			Assert.Equal(DivisionStartOption.OddPage, division.StartAt);
			Assert.Equal(2, division.NumColumns);
			division.HFSetOA = null;
			Assert.False(hfSet.IsValidObject);
		}

		[Fact]
		public void PageLayoutKeepsItsValuesAndItsNameNfd()
		{
			var layout = AddPageLayout();
			layout.Name = "\u00c4 5";
			layout.Description = TsStringUtils.MakeString("small", AnalysisWs);
			layout.MarginTop = 1;
			layout.MarginBottom = 2;
			layout.MarginInside = 3;
			layout.MarginOutside = 4;
			layout.PosHeader = 5;
			layout.PosFooter = 6;
			layout.IsBuiltIn = true;
			layout.IsModified = true;

			Assert.Equal("A\u0308 5", layout.Name);
			Assert.Equal("small", layout.Description.Text);
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 },
				new[] { layout.MarginTop, layout.MarginBottom, layout.MarginInside, layout.MarginOutside, layout.PosHeader, layout.PosFooter });
			Assert.True(layout.IsBuiltIn);
			Assert.True(layout.IsModified);
		}

		[Theory]
		[InlineData(BindingSide.Left, true)]
		[InlineData(BindingSide.Right, false)]
		public void IsLeftBoundIsTrueOnlyForLeftAndSetsTheBindingEdge(BindingSide side, bool leftBound)
		{
			var publication = AddPublication();
			publication.BindingEdge = side;
			Assert.Equal(leftBound, publication.IsLeftBound);

			publication.IsLeftBound = !leftBound;
			publication.IsLeftBound = leftBound;

			Assert.Equal(side, publication.BindingEdge);
		}

		[Theory]
		[InlineData("Publication")]
		[InlineData("PubPageLayout")]
		public void AnUnsetDescriptionReadsAsAnEmptyStringInTheUserWritingSystem(string className)
		{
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
			m_cache.BeginUnitOfWork();
			layout.Description = TsStringUtils.MakeString("cafe\u0301", AnalysisWs);
			m_cache.EndUnitOfWork();

			Assert.Equal("cafe\u0301", layout.Description.Text);
			Assert.False(m_cache.CanUndo);
		}

		[Fact]
		public void ReplacingAnOwnedPageLayoutDeletesTheOldOne()
		{
			var old = AddPageLayout();
			var division = (IPubDivision)old.Owner;
			var replacement = Factory<IPubPageLayoutFactory>().Create();

			division.PageLayoutOA = replacement;

			Assert.False(old.IsValidObject);
			Assert.Same(replacement, division.PageLayoutOA);
			Assert.Same(division, replacement.Owner);
		}
	}
}
