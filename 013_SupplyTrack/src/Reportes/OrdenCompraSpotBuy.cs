/*
 * Defines a typed wrapper for the embedded Crystal Reports file "OrdenCompraSpotBuy.rpt", plus a
 * cacheable factory component for it. The report class reads five sections and thirteen parameter
 * fields by position from the loaded definition, so the indices here must follow the order inside
 * the .rpt file. The factory builds a new report on each CreateReport call, passes its Site on,
 * and fixes the timeout, caching and logon-sharing settings through getters whose setters ignore
 * their input.
 */
namespace SupplyTrack.Reportes
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Each property is a positional lookup into the report loaded from the embedded resource named
    /// below; nothing is stored in the class itself.
    /// </summary>
    public class OrdenCompraSpotBuy : ReportClass
    {
        // Methods
        public OrdenCompraSpotBuy()
        {
        }
    
        // Properties
        public override string FullResourceName
        {
            get
            {
                // Must match the embedded resource path, which has no Facturas subfolder, or
                // loading the report from the assembly fails.
                return "SupplyTrack.Reportes.OrdenCompraSpotBuy.rpt";
            }
            set
            {
            }
        }
    
        /// <summary>
        /// Unlike the invoice report, these five sections map in order to indices 0 to 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }
    
        /// <summary>
        /// Parameter accessors return the field at a fixed position in ParameterFields, from Login
        /// at 0 to COMPANY_LOGO_URL at 12; reordering parameters in the report file silently shifts
        /// which field each one returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Login
        {
            get
            {
                return base.DataDefinition.ParameterFields[0];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_NumOrdenCompra
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FechaCreacion
        {
            get
            {
                return base.DataDefinition.ParameterFields[2];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PoClasification
        {
            get
            {
                return base.DataDefinition.ParameterFields[3];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Proveedor
        {
            get
            {
                return base.DataDefinition.ParameterFields[4];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_SupplierNo
        {
            get
            {
                return base.DataDefinition.ParameterFields[5];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_Date
        {
            get
            {
                return base.DataDefinition.ParameterFields[6];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SpotBuy
        {
            get
            {
                return base.DataDefinition.ParameterFields[7];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Description
        {
            get
            {
                return base.DataDefinition.ParameterFields[8];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_OrderTypeClasification
        {
            get
            {
                return base.DataDefinition.ParameterFields[9];
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TituloReporte
        {
            get
            {
                return base.DataDefinition.ParameterFields[10];
            }
        }
    
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FechaEntrega
        {
            get
            {
                return base.DataDefinition.ParameterFields[11];
            }
        }

        /// <summary>
        /// Position 12 is the last parameter read, so the report needs at least thirteen parameter
        /// fields.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                return base.DataDefinition.ParameterFields[12];
            }
        }
        public override bool NewGenerator
        {
            get
            {
                // Constant true; assignments are discarded.
                return true;
            }
            set
            {
            }
        }
    
        public override string ResourceName
        {
            get
            {
                // Short file name matching the resource above; the setter ignores values.
                return "OrdenCompraSpotBuy.rpt";
            }
            set
            {
            }
        }
    }

    /// <summary>
    /// Factory used by report hosts to obtain this purchase order report, with caching policy fixed
    /// by constant getters.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedOrdenCompraSpotBuy : Component, ICachedReport
    {
        // Methods
        public CachedOrdenCompraSpotBuy()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            ReportClass report = new OrdenCompraSpotBuy();
            // A new report per call, sharing only this component's Site.
            report.Site = base.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null means no customized cache key is supplied for a request.
            string key = null;
            return key;
        }

        // Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the shared default timeout.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable; ShareDBLogonInfo below is always false, so logon details are
                // not shared between cached instances.
                return true;
            }
            set
            {
            }
        }
    
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
    }
}
