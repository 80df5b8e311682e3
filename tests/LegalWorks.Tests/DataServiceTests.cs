using System;
using System.Linq;
using System.Net;
using LegalWorksOutlookPlugIn.srvLegalWorks;
using Xunit;

namespace LegalWorks.Tests
{
    /// <summary>The list data service context against the SharePoint stand-in.</summary>
    public class DataServiceTests
    {
        [Fact]
        public void Context_QueriesAndAddsMatters()
        {
            using (Site site = new Site())
            {
                // The service address is the site URL with the list data path appended, so the
                // site URL must end with a slash.
                ValdaDexWorksDataContext context = new ValdaDexWorksDataContext(new Uri(site.Url + "_vti_bin/listdata.svc"));
                context.Credentials = new NetworkCredential(Site.User, Site.Password);
                context.IgnoreMissingProperties = true;
                Assert.Equal(new[] { "1:Smith v Jones", "2:Acme Contract Review", "3:Estate of Brown", "4:Jones Lease", "5:Smith Trust" },
                    context.Matters.ToList().Select(m => m.Id + ":" + m.Title));

                MattersItem added = new MattersItem { Title = "Doe Probate" };
                context.AddToMatters(added);
                context.SaveChanges();
                // SaveChanges fills in the Id the server assigns, which here is one past the five
                // seeded matters.
                Assert.Equal(6, added.Id);
                Assert.Equal("Doe Probate", site.Helper().GetMatters("", LegalWorksHelper.ViewName.AllMatters, false, 6, "Matters").Single().Name);

                context.Credentials = new NetworkCredential(Site.User, "wrong");
                Assert.ThrowsAny<InvalidOperationException>(() => context.FirmCalendar.ToList());
            }
        }
    }
}
