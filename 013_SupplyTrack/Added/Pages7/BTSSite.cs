// Written for the build: the bug tracker (BTS) support link of the footer (src/SupplyTrack/Recursos/footer.ascx.cs);
// no first-commit file holds BTSSite or BTSSiteBLL. The footer fills the site from the BugTrackerSite/ProjectName
// settings, the page's address and the BrimeLor session, and opens the address GenerateUrlBugTrackerSite makes.
using System;
using System.Text;
using System.Web;

namespace SupplyTrack.Objects
{
    /// <summary>What the bug tracker needs to open a ticket for the current page and session.</summary>
    [Serializable]
    public class BTSSite
    {
        /// <summary>Address of the bug tracker (setting BugTrackerSite).</summary>
        public string Site { get; set; }
        /// <summary>Project the ticket goes to (setting ProjectName).</summary>
        public string ProjectName { get; set; }
        /// <summary>Absolute address of the page the user is on.</summary>
        public string CurrentURL { get; set; }
        /// <summary>Application path of the implementation.</summary>
        public string ImplementationURL { get; set; }
        /// <summary>Session GUID (Session["GD"]).</summary>
        public string GUID { get; set; }
        /// <summary>BrimeLor session (Session["SessionBrimeLor"]).</summary>
        public string SessionBrimeLor { get; set; }
        /// <summary>Address of the BrimeLor implementation (Session["BrimeLorImplementation"]).</summary>
        public string CurrentSiteURL { get; set; }
    }
}

namespace SupplyTrack.BLL
{
    using SupplyTrack.Objects;

    public class BTSSiteBLL
    {
        /// <summary>The bug tracker address with the project, page and session of the site as query parameters.</summary>
        public string GenerateUrlBugTrackerSite(BTSSite site)
        {
            if (site == null)
                throw new ArgumentNullException("site");
            string baseUrl = site.Site ?? string.Empty;
            StringBuilder url = new StringBuilder(baseUrl);
            char separator = baseUrl.IndexOf('?') >= 0 ? '&' : '?';
            Append(url, ref separator, "ProjectName", site.ProjectName);
            Append(url, ref separator, "CurrentURL", site.CurrentURL);
            Append(url, ref separator, "ImplementationURL", site.ImplementationURL);
            Append(url, ref separator, "GUID", site.GUID);
            Append(url, ref separator, "SessionBrimeLor", site.SessionBrimeLor);
            Append(url, ref separator, "CurrentSiteURL", site.CurrentSiteURL);
            return url.ToString();
        }

        private static void Append(StringBuilder url, ref char separator, string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            url.Append(separator).Append(name).Append('=').Append(HttpUtility.UrlEncode(value));
            separator = '&';
        }
    }
}
