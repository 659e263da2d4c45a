// Written for the build: no first-commit file holds ElectronicPaymentResponse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ElectronicPaymentResponse
    {
        public string BankTransaction { get; set; }
        public string Customs { get; set; }
        public string DocumentNumber { get; set; }
        public string ElectronicSign { get; set; }
        public string Origin { get; set; }
        public string Patente { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string PaymentHour { get; set; }
        public string RegisterType { get; set; }
        public string Shift { get; set; }
        public string TAXID { get; set; }
    }
}
