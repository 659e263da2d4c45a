/*
 * Wraps the CarrierAndTrafficNotification.rpt layout in a typed ReportClass, which the cached
 * wrapper in this namespace creates through CreateReport. The three resource overrides fix which
 * layout ReportClass loads, and their setters discard assignments, so the layout can't be swapped
 * at run time. Every other member is a read-only view by position: thirteen section accessors
 * index ReportDefinition.Sections at 0 to 12, and thirty-nine parameter accessors index
 * DataDefinition.ParameterFields at 0 to 38. No accessor stores its result; each reads the
 * collection again on every call, so the positions must stay in step with the order defined inside
 * the .rpt.
 */
namespace SupplyTrack.Reportes {
    
    
    /// <summary>
    /// Declares no fields; every value read here comes from the ReportDefinition and DataDefinition
    /// collections that the ReportClass base provides.
    /// </summary>
    public class CarrierAndTrafficNotification : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Does no setup of its own; nothing here assigns defaults to sections or parameters.
        /// </summary>
        public CarrierAndTrafficNotification() {
        }
        
        /// <summary>
        /// Must stay consistent with FullResourceName, which is this same file name prefixed by
        /// SupplyTrack.Reportes. Editing one literal without the other leaves the two overrides
        /// naming different resources.
        /// </summary>
        public override string ResourceName {
            get {
                return "CarrierAndTrafficNotification.rpt";
            }
            set {
                // Do nothing - you cannot change the resource name programatically.
            }
        }
        
        /// <summary>
        /// Returns the constant true whatever is assigned, so every instance gives the ReportClass
        /// base the same NewGenerator value.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing - you cannot change this setting programatically.
            }
        }
        
        /// <summary>
        /// This literal is not derived from the class's namespace. Moving or renaming the class
        /// leaves the string unchanged, so it has to be edited by hand to follow the resource.
        /// </summary>
        public override string FullResourceName {
            get {
                return "SupplyTrack.Reportes.CarrierAndTrafficNotification.rpt";
            }
            set {
                // Do nothing - you cannot change the resource name programatically.
            }
        }

        #region Section accessors
        
        /// <summary>
        /// Section accessors map names to fixed positions in ReportDefinition.Sections, from index
        /// 0 here to 12 for Section5. The loaded layout must hold at least thirteen sections; no
        /// bounds check is made here. If the layout's sections are reordered, the same name returns
        /// a different section without any error from this class.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Reads the collection on each access and caches nothing, so the result reflects
                // the ReportDefinition as it is at the time of the call.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// Position 1, directly before the four group headers that occupy indexes 2 through 5.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// The number in a group accessor's name is not its position. GroupHeaderSection4 is the
        /// first header, at index 2, followed by headers 2, 3 and 1 at indexes 3, 4 and 5. Choose
        /// the accessor by name rather than by counting headers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection4 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Index 3, the second of the four headers.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Index 4, the third header, placed after GroupHeaderSection2 and before
        /// GroupHeaderSection1.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Index 5, the last header, directly before the single detail section.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// The only detail section, at index 6. It splits the header block (indexes 2–5) from the
        /// footer block (indexes 7–10).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection3 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Footers run in the reverse order of the headers: headers 4, 2, 3, 1 at indexes 2–5 are
        /// mirrored by footers 1, 3, 2, 4 at indexes 7–10. For each group number, the header index
        /// plus the footer index is 12. For example, group 1 gives 5 + 7 = 12, and group 4 gives 2
        /// + 10 = 12.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Index 8; group 3's header is at 4, and 4 + 8 = 12 keeps the mirrored pairing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        /// <summary>
        /// Index 9; group 2's header is at 3, and 3 + 9 = 12.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2 {
            get {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        /// Index 10, the last footer, mirroring GroupHeaderSection4 at index 2.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }
        
        /// <summary>
        /// Index 11, the first of the two sections that follow the footer block.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// Index 12 is the highest index any section accessor reads, so this class assumes exactly
        /// thirteen sections are reachable, at indexes 0 through 12.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[12];
            }
        }
        #endregion
        
        #region Parameter Fields

        /// <summary>
        /// Parameter accessors index DataDefinition.ParameterFields by position, from 0 here up to
        /// 38 for Parameter_PickupRequest, thirty-nine in all. Each returns the IParameterField
        /// object itself rather than a value, so reading or setting a value goes through the
        /// returned field. The positions are not alphabetical, so a new parameter cannot be placed
        /// by name order.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DomainName
        {
            get {
                // Like every parameter accessor, this looks the field up again on each call
                // instead of keeping a reference.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Indexes 1, 2 and 3 hold the three Aux parameters in numeric order. Here, unlike the
        /// group sections, the name's suffix equals the index.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AuxParam1
        {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AuxParam2
        {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        /// <summary>
        /// Index 3, the last of the Aux run; the next index belongs to Parameter_Carrier.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_AuxParam3
        {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        /// <summary>
        /// Index 4, a single field between the Aux run and the contact fields.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Carrier
        {
            get {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        /// <summary>
        /// Indexes 5 to 8 hold Name, ContactInfo, Email and Phone as consecutive fields. Inserting
        /// a parameter among them in the layout would shift every accessor after it by one, because
        /// each accessor uses a fixed index.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Name
        {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ContactInfo
        {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Email
        {
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        /// <summary>
        /// Index 8, the last contact field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Phone
        {
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        /// <summary>
        /// Indexes 9 to 12 hold the pick-up fields. Dates and times are exposed only as
        /// IParameterField, so this class enforces no date or time type on them.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PickUpInformation
        {
            get {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PickUpDate
        {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReadyTime
        {
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// Index 12, the last of the pick-up run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_DockCloseTime
        {
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }

        /// <summary>
        /// Index 13, a single field between the pick-up run and the shipper run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Status
        {
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }

        /// <summary>
        /// Index 14 begins a run of six consecutive fields through Parameter_Zip at 19:
        /// ShipperInfo, CompanyName, Address, City, State and Zip.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ShipperInfo
        {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CompanyName
        {
            get {
                return this.DataDefinition.ParameterFields[15];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Address
        {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }

        /// <summary>
        /// Index 17, the fourth field of the shipper run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_City
        {
            get {
                return this.DataDefinition.ParameterFields[17];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_State
        {
            get {
                return this.DataDefinition.ParameterFields[18];
            }
        }

        /// <summary>
        /// Index 19 is the last of the address run. Parameter_Country is not part of this run; it
        /// sits at 37.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Zip
        {
            get {
                return this.DataDefinition.ParameterFields[19];
            }
        }

        /// <summary>
        /// Indexes 20 and 21 are two separate destination fields; this class does not derive either
        /// one from the other.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ShipmentDestination
        {
            get {
                return this.DataDefinition.ParameterFields[20];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FinalDestination
        {
            get {
                return this.DataDefinition.ParameterFields[21];
            }
        }

        /// <summary>
        /// Index 22, a single field between the destinations and the references.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ShipmentCharacteristics
        {
            get {
                return this.DataDefinition.ParameterFields[22];
            }
        }

        /// <summary>
        /// Indexes 23 to 25 hold the three reference fields: ReferencePO, ReferenceRelMaxMin and
        /// Invoice.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReferencePO
        {
            get {
                return this.DataDefinition.ParameterFields[23];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ReferenceRelMaxMin
        {
            get {
                return this.DataDefinition.ParameterFields[24];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Invoice
        {
            get {
                return this.DataDefinition.ParameterFields[25];
            }
        }

        /// <summary>
        /// Indexes 26 to 34 describe one item: part number, quantity, package, three dimensions,
        /// volume and two weights, each held in a single field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PartNo
        {
            get {
                return this.DataDefinition.ParameterFields[26];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Qty
        {
            get {
                return this.DataDefinition.ParameterFields[27];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Package
        {
            get {
                return this.DataDefinition.ParameterFields[28];
            }
        }

        /// <summary>
        /// Indexes 29 to 31 hold the dimensions in the order Parameter_Lenght, Parameter_Height,
        /// Parameter_Width.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Lenght
        {
            get {
                return this.DataDefinition.ParameterFields[29];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Height
        {
            get {
                return this.DataDefinition.ParameterFields[30];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Width
        {
            get {
                return this.DataDefinition.ParameterFields[31];
            }
        }

        /// <summary>
        /// Index 32. This class computes nothing from the dimension fields at 29–31, so Volume has
        /// no link to them here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Volume
        {
            get {
                return this.DataDefinition.ParameterFields[32];
            }
        }

        /// <summary>
        /// Indexes 33 and 34 are independent weight fields. No conversion between pounds and
        /// kilograms happens here, so each one is read and set on its own.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_WeightPounds
        {
            get {
                return this.DataDefinition.ParameterFields[33];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_WeightKilograms
        {
            get {
                return this.DataDefinition.ParameterFields[34];
            }
        }

        /// <summary>
        /// Index 35, the field that follows the item run.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SpecialInstructions
        {
            get {
                return this.DataDefinition.ParameterFields[35];
            }
        }

        /// <summary>
        /// Index 36.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TituloReporte
        {
            get {
                return this.DataDefinition.ParameterFields[36];
            }
        }

        /// <summary>
        /// Index 37, separate from the address run at 16–19. Filling the address by the index range
        /// 14 to 19 leaves this field out.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Country
        {
            get {
                return this.DataDefinition.ParameterFields[37];
            }
        }

        /// <summary>
        /// Index 38 is the last position read, so the class assumes the layout defines at least
        /// thirty-nine parameter fields. An index past the collection's end is not guarded here.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PickupRequest
        {
            get {
                return this.DataDefinition.ParameterFields[38];
            }
        }

        #endregion
    }
}
