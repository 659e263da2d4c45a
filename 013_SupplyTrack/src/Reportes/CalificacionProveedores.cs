using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.Shared;
using System.Drawing;

namespace SupplyTrack.Reportes
{


    public class CalificacionProveedores : ReportClass
    {
        public CalificacionProveedores()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CalificacionProveedores.rpt";
            }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.CalificacionProveedores.rpt";
            }
            set
            {
                // do nothing
            }
        }

        // '
        // ' The following properties provide easier, strongly typed access to each
        // ' of the sections in the report. This makes it easier
        // ' to use the sections in the strongly typed Actions collection of each section.
        // '
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        // '
        // ' The following properties provide easier, strongly typed access 
        // ' to each of the parameter fields defined in the report.
        // ' This makes using the parameter fields easier because you don't
        // ' have to retrieve the fields one by one from the Data Definition
        // ' object and then perform casts on the returned value.
        // '
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_NoProveedor
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Proveedor
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_TituloReporte
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Calificacion
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Fecha
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCalificacionProveedores : System.ComponentModel.Component, ICachedReport
    {
        public CachedCalificacionProveedores()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        // OPTIONAL
        // By default, the logon information stored in the  
        // report will be used when caching it. Thus, if you want to 
        // provide a custom implementation that uses different logon 
        // information for each user, you can set the ShareDBLogonInfo 
        // property to FALSE, in which case the Cache Server will invoke 
        // the Logon() method on the Subclass of the Base class.
        // 
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing
            }
        }

        // OPTIONAL
        // Set the TimeOut, in minutes, a report is cached
        // before it expires and the Cache Server will
        // regenerate the report.
        // 
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// This method is called when the Cache Server needs 
        /// to refresh the cache. This method is required.
        /// </summary>
        /// <returns></returns>
        public virtual ReportDocument CreateReport()
        {
            CalificacionProveedores ObjRptCalificacionProveedores = new CalificacionProveedores();
            ObjRptCalificacionProveedores.Site = this.Site;

            return ObjRptCalificacionProveedores;
        }

        public virtual String GetCustomizedCacheKey(RequestContext request)
        {
            // If this method returns null, the Cache Server will use
            // its default caching behavior. You can put in your own code
            // to generate a key to identify this report in the cache.
            String key = null;

            return key;
        }
    }
}
