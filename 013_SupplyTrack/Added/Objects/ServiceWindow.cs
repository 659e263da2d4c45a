// Written for the build: no first-commit file holds ServiceWindow; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ServiceWindow
    {
        /// <summary>The addresses typed beside the users (none: empty, as ServiceWindowBLL sends to them whatever is typed).</summary>
        public string AdditionalEMails { get; set; } = string.Empty;
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public int IdCompany { get; set; }
    }
}
