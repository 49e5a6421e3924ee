using System.IO;
using System.Linq;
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

		private IPublication SavedAndLoaded(IPublication publication)
		{
			var path = Path.GetTempFileName();
			try
			{
				m_cache.Save(path);
				return LcmCache.Load(path).LangProject.PublicationsOC.Single(p => p.Guid == publication.Guid);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void PublicationKeepsItsValuesAndDivisionsInOrderThroughSaveAndLoad()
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
			Assert.Equal(new[] { first, second }, publication.DivisionsOS);
			Assert.Same(publication, first.Owner);
			var loaded = SavedAndLoaded(publication);
			Assert.Equal("Re\u0301sume\u0301", loaded.Name);
			Assert.Equal(TsStringUtils.MakeString("the whole book", AnalysisWs), loaded.Description);
			Assert.Equal(new[] { 792000, 612000, 18000, 1, 333, 842000, 595000, 4, 10000, -12000 },
				new[] { loaded.PageHeight, loaded.PageWidth, loaded.GutterMargin, loaded.GutterLoc, loaded.FootnoteSepWidth,
					loaded.PaperHeight, loaded.PaperWidth, loaded.SheetsPerSig, loaded.BaseFontSize, loaded.BaseLineSpacing });
			Assert.True(loaded.IsLandscape);
			Assert.Equal(BindingSide.Right, loaded.BindingEdge);
			Assert.Equal(MultiPageLayout.kBooklet, loaded.SheetLayout);
			Assert.Equal(new[] { first.Guid, second.Guid }, loaded.DivisionsOS.Select(d => d.Guid));
		}

		[Fact]
		public void DivisionOwnsItsLayoutAndHeaderFooterSetAndKeepsItsValuesThroughSaveAndLoad()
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
			var loaded = SavedAndLoaded(publication).DivisionsOS.Single();
			Assert.True(loaded.DifferentFirstHF);
			Assert.True(loaded.DifferentEvenHF);
			Assert.Equal(DivisionStartOption.OddPage, loaded.StartAt);
			Assert.Equal(2, loaded.NumColumns);
			Assert.Equal(layout.Guid, loaded.PageLayoutOA.Guid);
			Assert.Equal(hfSet.Guid, loaded.HFSetOA.Guid);
			Assert.Same(loaded, loaded.HFSetOA.Owner);
			division.HFSetOA = null;
			Assert.False(hfSet.IsValidObject);
		}

		[Fact]
		public void PageLayoutKeepsItsValuesThroughSaveAndLoad()
		{
			var layout = AddPageLayout();
			layout.Name = "A\u0308 5";
			layout.Description = TsStringUtils.MakeString("small", AnalysisWs);
			layout.MarginTop = 1;
			layout.MarginBottom = 2;
			layout.MarginInside = 3;
			layout.MarginOutside = 4;
			layout.PosHeader = 5;
			layout.PosFooter = 6;
			layout.IsBuiltIn = true;
			layout.IsModified = true;

			var loaded = SavedAndLoaded((IPublication)layout.Owner.Owner).DivisionsOS.Single().PageLayoutOA;
			Assert.Equal("A\u0308 5", loaded.Name);
			Assert.Equal("small", loaded.Description.Text);
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 },
				new[] { loaded.MarginTop, loaded.MarginBottom, loaded.MarginInside, loaded.MarginOutside, loaded.PosHeader, loaded.PosFooter });
			Assert.True(loaded.IsBuiltIn);
			Assert.True(loaded.IsModified);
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

		[Theory]
		[InlineData("Publication")]
		[InlineData("PubPageLayout")]
		public void SettingADescriptionStoresItInNfdAndAnEqualOneRecordsNothing(string className)
		{
			var publication = className == "Publication" ? AddPublication() : null;
			var layout = publication == null ? AddPageLayout() : null;
			var composed = TsStringUtils.MakeString("caf\u00e9", AnalysisWs);

			if (publication != null)
				publication.Description = composed;
			else
				layout.Description = composed;
			m_cache.BeginUnitOfWork();
			if (publication != null)
				publication.Description = TsStringUtils.MakeString("cafe\u0301", AnalysisWs);
			else
				layout.Description = TsStringUtils.MakeString("cafe\u0301", AnalysisWs);
			m_cache.EndUnitOfWork();

			var description = publication != null ? publication.Description : layout.Description;
			Assert.Equal("cafe\u0301", description.Text);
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
