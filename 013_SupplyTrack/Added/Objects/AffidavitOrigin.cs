// Written for the build: no first-commit file holds AffidavitOrigin; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class AffidavitOrigin
    {
        public int IdAffidavitOrigin { get; set; } = -1;
        public int? IdCompany { get; set; }
        public string Reference { get; set; }
        public bool Active { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? IdAffidavitValid { get; set; }
        public int IdOriginEntity { get; set; }
        public string OriginEntityName { get; set; }
        public string LoginSignature { get; set; }
        public string Notes { get; set; }
        public DateTime? SignDate { get; set; }
        public DateTime? StartDate { get; set; }
        public bool Validity { get; set; }
    }
}
