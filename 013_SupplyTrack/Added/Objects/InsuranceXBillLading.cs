// Written for the build: no first-commit file holds InsuranceXBillLading; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class InsuranceXBillLading
    {
        public int IdInsuranceXBillLading { get; set; } = -1;
        public int IdDocumentoTransporte { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public string InsuranceType { get; set; }
        public string InsuranceNumber { get; set; }
    }
}
