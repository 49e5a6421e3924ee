/*
 * Checks that ScrResources properties return their embedded strings, including one used as a
 * format pattern.
 */
using SOLTATRO.LCModel.DomainServices;
using Xunit;

namespace SOLTATRO.LCModel.Tests
{
	public class ScrResourcesTests
	{
		[Fact]
		public void PropertiesReadTheEmbeddedStrings()
		{
			Assert.Equal("دنيا", ScrResources.Basic);
			// string.Format fills placeholder 0 with 3.
			Assert.Equal("Chapter out of order (expected chapter 3)",
				string.Format(ScrResources.Chapter_out_of_order__expected_chapter__0_, 3));
			Assert.Equal("Book Introductions (Title, Headings, & Text)", ScrResources.kstidBookIntroduction);
		}
	}
}
