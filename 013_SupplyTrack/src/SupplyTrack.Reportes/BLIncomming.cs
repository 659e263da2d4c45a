/*
 * Wraps an embedded Crystal Reports definition as a typed report and pairs it with a component the
 * Crystal report cache can use to build instances. BLIncomming names the .rpt resource to load and
 * exposes five report sections and nineteen parameter fields as properties, each read by fixed
 * position from the loaded definition. CachedBLIncomming implements ICachedReport: CreateReport
 * builds a fresh BLIncomming, and its fixed property values set cacheability, logon sharing,
 * timeout and key. Every property mapping depends on the order of sections and parameters inside
 * the .rpt, so the file and that order must change together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// Deriving from ReportClass lets the Crystal engine load the layout named by ResourceName and
    /// FullResourceName when the report is used.
    /// </summary>
    public class BLIncomming : ReportClass
    {
        public BLIncomming()
        {
        }

        public override string ResourceName
        {
            // The setter discards its value, so the resource name stays fixed whatever a caller
            // assigns.
            get { return "BLIncomming.rpt"; }
            set { }
        }

        public override bool NewGenerator
        {
            get
            {
                // Always reports true; the empty setter below ignores assignments.
                return true;
            }
            set
            {
            }
        }
    
        public override string FullResourceName
        {
            // Combines the namespace with the file name to form the embedded resource name, which
            // has to match the .rpt embedded in this assembly for the report to load.
            get { return "SupplyTrack.Reportes.BLIncomming.rpt"; }
            set { }
        }
        [Browsable(false)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // Sections are read by index, so Section1 to Section5 map to whatever sits at
            // positions 0 to 4 in the .rpt; a report with fewer sections makes the higher getters
            // throw. Browsable(false) and Hidden keep these properties out of the property grid
            // and out of designer serialization.
            get { return ReportDefinition.Sections[0]; }
        }
        [Browsable(false)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        [Browsable(false)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        [Browsable(false)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        [Browsable(false)] 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TitleBLIncomming
        {
            // Parameters are also read by ordinal: for example, Parameter_GrossWeight returns
            // ParameterFields[12], the thirteenth parameter. If parameters in the .rpt are
            // reordered, each property silently returns a different field, so callers setting
            // values by these names would fill the wrong ones.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_ShipperName
        {
            get { return DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ConsigneeName
        {
            get { return DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ShipperCity
        {
            get { return DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_OrderNumber
        {
            get { return DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ReleaseNumber
        {
            get { return DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_InvoiceNumber
        {
            get { return DataDefinition.ParameterFields[6]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_PartNumber
        {
            get { return DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_EstPickup
        {
            get { return DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ActPickup
        {
            get { return DataDefinition.ParameterFields[9]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NumberOfPackages
        {
            get { return DataDefinition.ParameterFields[10]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_PackageType
        {
            get { return DataDefinition.ParameterFields[11]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_GrossWeight
        {
            get { return DataDefinition.ParameterFields[12]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_QuantityOrdered
        {
            get { return DataDefinition.ParameterFields[13]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_QuantityShipped
        {
            get { return DataDefinition.ParameterFields[14]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BLAWBNo
        {
            get { return DataDefinition.ParameterFields[15]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Carrier
        {
            get { return DataDefinition.ParameterFields[16]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TemporaryNote
        {
            get { return DataDefinition.ParameterFields[17]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_COMPANY_LOGO_URL
        {
            // Index 18 is the last position this class reads, so the report is expected to define
            // at least nineteen parameters.
            get { return DataDefinition.ParameterFields[18]; }
        }

    }
    /// <summary>
    /// Lets a container hold this component and hand out BLIncomming instances through the
    /// ICachedReport members below.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedBLIncomming : Component, ICachedReport
    {
        public CachedBLIncomming()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always returns true, so the report is offered for caching; assignments are ignored.
            get { return true; }
            set { }
        }
         
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false; the setter does nothing, so callers cannot turn on logon sharing.
            get { return false; }
            set { }
        }
         
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the shared Crystal default timeout rather than a report-specific value.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }
         
        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report instance, so instances are not shared between callers.
            BLIncomming rpt = new BLIncomming();
            // Passes this component's Site to the report so it can reach the same container
            // services.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so the cache key never varies with the request.
            String key = null;
            return key;    
        }
    }
}
