// Written for the build: no first-commit file holds PartModelTrafficSystem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Active and CriticalLevel are strings rather than bools, so a caller compares their text
    /// instead of testing a flag.
    /// </summary>
    [Serializable]
    public class PartModelTrafficSystem
    {
        public string Active { get; set; }
        public bool Bulk { get; set; }
        public bool Commodity { get; set; }
        public string CompanyPartNumber { get; set; }
        public string CriticalLevel { get; set; }
        public SupplyTrack.Objects.MeasureUnit CUM { get; set; }
        /// <summary>
        /// Descripcion and Description have the same array type and are set independently of each
        /// other. Both start null, so reading Description[0] needs a null check and a length check
        /// first.
        /// </summary>
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.Description[] Descripcion { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.Description[] Description { get; set; }
        /// <summary>
        /// Dimension and Weight hold Dimension and Measure objects, and CUM and PUM hold
        /// MeasureUnit objects; all four start null.
        /// </summary>
        public SupplyTrack.Objects.Dimension Dimension { get; set; }
        public string ECCN { get; set; }
        public bool EqualToModel { get; set; }
        public string FamilyName { get; set; }
        public string GroupName { get; set; }
        public string HTSPlant { get; set; }
        public string ISOCountry { get; set; }
        public bool LineStopper { get; set; }
        public string ProjectName { get; set; }
        public SupplyTrack.Objects.MeasureUnit PUM { get; set; }
        public SupplyTrack.Objects.WSV2.TrafficSystemWS.TypeOfMaterial TypeOfMaterial { get; set; }
        public bool Vehicle { get; set; }
        public SupplyTrack.Objects.Measure Weight { get; set; }
    }
}
