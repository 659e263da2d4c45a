/*
 * Wraps the BitacoraTransitos Crystal Reports report so code can reach its parts by name instead
 * of by position. The ReportClass base loads the .rpt embedded under FullResourceName. Each
 * Section or Parameter property reads a fixed index into ReportDefinition.Sections or
 * DataDefinition.ParameterFields, again on every call. The names therefore hold only while the
 * report keeps its seven sections and 39 parameters in the order these indexes assume. The
 * resource-name setters discard assignments, so those names cannot be changed at run time.
 */
namespace SupplyTrack.Reportes {
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;


    public class BitacoraTransitos : ReportClass {
        
        /// <summary>
        /// Nothing to initialize; the report definition comes from the embedded resource named by
        /// the properties below.
        /// </summary>
        public BitacoraTransitos() {
        }
        
        /// <summary>
        /// Bare file name of the report; the setter discards any assignment, so the value never
        /// changes.
        /// </summary>
        public override string ResourceName {
            get {
                return "BitacoraTransitos.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; assignments are discarded, so the base class always sees the same value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Namespace-qualified name of the embedded .rpt; it has to match the assembly's manifest
        /// resource name, so moving the file or changing the namespace means updating this string.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.BitacoraTransitos.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Browsable(false) and Hidden keep these accessors out of the property grid and out of
        /// designer serialization, since they only point into the loaded report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            // Position 0 of ReportDefinition.Sections; the section is looked up again on each
            // access rather than stored.
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 {
            get {
                // Index 1; reordering sections in the .rpt silently makes this name refer to a
                // different section.
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section DetailSection2 {
            get {
                // DetailSection2 sits at index 3, ahead of DetailSection1 at index 4, so the
                // numbers in these names do not follow section order.
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section DetailSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                // Section4 is index 5 and Section5 index 6; with seven sections in all, a report
                // with fewer makes these getters index past the end of the collection.
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_TituloReporte {
            get {
                // Parameters are reached by position in DataDefinition.ParameterFields, starting
                // here at 0; the property name is only a label for that slot.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Part {
            get {
                // Index 1; each following property adds one, so inserting a parameter in the
                // middle of the report shifts every later mapping by one.
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PartDescription {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Quantity {
            get {
                // Index 3; the property and the .rpt parameter are tied only by this position, not
                // by the parameter's name in the report.
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_GlobalWeightByBL {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PONumber {
            get {
                // Index 5, with POCreationDate right after it at 6; both are read from the same
                // collection on every access.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_POCreationDate {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ReleaseNumber {
            get {
                // ReleaseNumber at 7 and ReleaseDate at 8 follow the same positional rule, so
                // swapping them in the report would swap the values the report receives.
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ReleaseDate {
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IdMaxMinEvent {
            get {
                // Index 9; the getter returns the IParameterField held in the collection, which is
                // where a value gets set, since the property itself has no setter.
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_MaxMinEventDate {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_BLCreationDate {
            get {
                // Index 11; like every accessor here it is read-only, so the slot it points at
                // cannot be rebound from code.
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ShipName {
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ETADate {
            get {
                // Index 13; ETADate and the YMS entries from 14 to 16 occupy consecutive slots.
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_YMSDate {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_YMSLocationNumber {
            get {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_YMSLocationDescription {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ConfirmedDate {
            get {
                // Index 17; the indexes run from 0 without gaps, so the report must hold at least
                // one more parameter than the highest index used.
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_TransportType {
            get {
                // TransportType, OperationType and CargoType occupy slots 18, 19 and 20 in that
                // order.
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_OperationType {
            get {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CargoType {
            get {
                return this.DataDefinition.ParameterFields[20];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_CarrierNumber {
            get {
                // Index 21; CarrierNumber, Planner and ServiceType take 21 to 23 in sequence.
                return this.DataDefinition.ParameterFields[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Planner {
            get {
                return this.DataDefinition.ParameterFields[22];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ServiceType {
            get {
                return this.DataDefinition.ParameterFields[23];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Broker {
            get {
                // Index 24; Broker comes just before the container entries at 25 and 26.
                return this.DataDefinition.ParameterFields[24];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ContainerType {
            get {
                return this.DataDefinition.ParameterFields[25];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ContainerNumber {
            get {
                return this.DataDefinition.ParameterFields[26];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_MaterialType {
            get {
                // Index 27; MaterialType is followed by PickUpDate at 28 and YMSLocation at 29.
                return this.DataDefinition.ParameterFields[27];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_PickUpDate {
            get {
                return this.DataDefinition.ParameterFields[28];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_YMSLocation {
            get {
                return this.DataDefinition.ParameterFields[29];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_YMSCEDIDate {
            get {
                // Index 30; the YMSCEDI entries span 30 to 33 and the WMSCEDI entries 34 to 36.
                return this.DataDefinition.ParameterFields[30];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_YMSCEDILocation {
            get {
                return this.DataDefinition.ParameterFields[31];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_YMSCEDILocationNumber {
            get {
                return this.DataDefinition.ParameterFields[32];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_YMSCEDILocationDescription {
            get {
                return this.DataDefinition.ParameterFields[33];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WMSCEDIDate {
            get {
                return this.DataDefinition.ParameterFields[34];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WMSCEDINumber {
            get {
                return this.DataDefinition.ParameterFields[35];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WMSCEDIStatus {
            get {
                return this.DataDefinition.ParameterFields[36];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_WayBill {
            get {
                // Index 37, the slot just before the last one.
                return this.DataDefinition.ParameterFields[37];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_COMPANY_LOGO_URL {
            get {
                // Index 38, the highest used, so the report must define at least 39 parameters for
                // this getter to resolve.
                return this.DataDefinition.ParameterFields[38];
            }
        }
    }
}
