// Written for the build: objects of the start path that no first-commit file holds (the welcome page's content, the
// user's dashboard and signature), with the members their callers and maps use, in the style of the first-commit Objects.
using System;

namespace SupplyTrack.Objects
{
    /// <summary>A text shown by the pages (the welcome page's content), one row per language.</summary>
    [Serializable]
    public class GeneralContent
    {
        [KeyProperty] public int IdContent { get; set; }
        public string Culture { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public bool IsPrivate { get; set; }
    }

    [Serializable]
    public class GeneralContentFinder
    {
        public int? IdContent { get; set; }
        public string Culture { get; set; }
    }

    /// <summary>The dashboard a user chose (view and menu entry SignIn opens).</summary>
    [Serializable]
    public class ConfigurationDashboard
    {
        [KeyProperty] public string Login { get; set; }
        public string Vista { get; set; }
        public string Menu { get; set; }
    }

    /// <summary>A user's signature image and its authorization.</summary>
    [Serializable]
    public class UserSign
    {
        [KeyProperty] public int IdUserSign { get; set; }
        public string Login { get; set; }
        public int IdCompany { get; set; }
        public byte[] Image { get; set; }
        public string ImageExt { get; set; }
        public bool Authotized { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        public DateTime? ChangeDate { get; set; }
    }
}
