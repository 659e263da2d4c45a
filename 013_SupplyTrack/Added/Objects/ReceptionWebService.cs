// Written for the build: no first-commit file holds ReceptionWebService; its members are the ones its callers use
// (WMSHeaderDetail.GetHeaders orders these columns of the list and removes KeyProperty).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReceptionWebService : Generic
    {
        public string CompanyNumber { get; set; }
        public string ReceptionNumber { get; set; }
        public System.DateTime Date { get; set; }
        public string EntityNumber { get; set; }
        public string LocationNumber { get; set; }
        public string TypeOfLocation { get; set; }
        public string UserName { get; set; }
        public string Remarks { get; set; }
        public string Status { get; set; }
        public System.DateTime CurrentTime { get; set; }
    }
}
