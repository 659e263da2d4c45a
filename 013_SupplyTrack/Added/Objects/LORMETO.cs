// Written for the build: no first-commit file holds LORMETO; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LORMETO
    {
        public decimal Difference { get; set; }
        public bool Forward { get; set; }
        public int IdCatLORMETOConcept { get; set; } = -1;
        public int IdLORMETO { get; set; } = -1;
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdReceptionDetail { get; set; } = -1;
        public int IdRelReceptionPackageContent { get; set; } = -1;
        public int IdSerialNumber { get; set; } = -1;
        public decimal Quantity { get; set; }
        public string Remarks { get; set; }
        // the serial number and the reason's name (Spanish, English) Pop_AddLORMETOWhitPackage's list shows, in the page's language
        public string SerialNumber { get; set; }
        public string Concept { get; set; }
        public string ConceptEn { get; set; }
        public string Reason { get { return System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en") && !string.IsNullOrEmpty(ConceptEn) ? ConceptEn : Concept; } }
    }
}
