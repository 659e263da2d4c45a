// Written for the build: no first-commit file holds EventManagementFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A serializable set of search values with no logic of its own. Every int id except
    /// IdPartModel starts at -1, while IdPartModel starts at 0. The strings and the nullable dates
    /// start at null and the two flags at false, so an untouched instance reads -1 for those ids
    /// rather than 0.
    /// </summary>
    [Serializable]
    public class EventManagementFinder
    {
        public int IdBL { get; set; } = -1;
        public int IdBLMaster { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public string IdDoc { get; set; }
        public int IdInvoice { get; set; } = -1;
        public int IdInvoiceSCM { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdWMS { get; set; } = -1;
        public int IdWWithdrawal { get; set; } = -1;
        public int IdYMS { get; set; } = -1;
        public bool Invoice { get; set; }
        /// <summary>
        /// The Lst values are plain strings that nothing here splits or checks, so their format is
        /// whatever the code filling and reading them agrees on.
        /// </summary>
        public string LstBL { get; set; }
        public string LstCargoRelease { get; set; }
        public string LstInvoice { get; set; }
        public string LstInvoiceDetail { get; set; }
        public string LstPedimento { get; set; }
        public string LstReception { get; set; }
        public bool Order { get; set; }
        /// <summary>
        /// Both ends of the date range are nullable and can be left unset, and nothing here checks
        /// that InitialDate comes before EndDate.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public int IdPartModel { get; set; }
        public DateTime? InitialDate { get; set; }
    }
}
