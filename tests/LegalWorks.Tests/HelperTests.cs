using System.Linq;
using LegalWorksHelper;
using Xunit;

namespace LegalWorks.Tests
{
    public class HelperTests
    {
        [Fact]
        public void GetMatters_ByView()
        {
            using (Site site = new Site())
            {
                Helper helper = site.Helper();
                Assert.Equal(new[] { "Acme Contract Review", "Smith Trust", "Smith v Jones" }, helper.GetMatters("", ViewName.OpenMatters, false, 0, "Matters").Select(m => m.Name));
            }
        }
    }
}
