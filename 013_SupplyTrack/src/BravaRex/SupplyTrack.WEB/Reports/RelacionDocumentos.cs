/*
 * Wraps a Crystal Reports definition embedded as a resource and exposes its sections and parameter
 * fields as typed properties, plus a cached factory for it. RelacionDocumentos names the resource
 * and reads each section and parameter by fixed position. Those properties stay correct only while
 * the .rpt keeps that order. CachedRelacionDocumentos implements ICachedReport, reports fixed
 * cache settings and builds a new RelacionDocumentos on each CreateReport call. The setters on the
 * overridden and cache properties accept a value and discard it.
 */
using System;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace SupplyTrack.Reportes
{
    public class RelacionDocumentos : ReportClass
    {
        /// <summary>
        /// Adds nothing to the base constructor; the report content comes from the resource named
        /// below.
        /// </summary>
        public RelacionDocumentos()
        {
        }

        /// <summary>
        /// Short resource name. The setter ignores assignments, so the value cannot be changed at
        /// run time.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RelacionDocumentos.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Always true; assignments are ignored.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The embedded .rpt is looked up by this fully qualified name, so it has to match the
        /// resource's namespace path and file name. Moving the file or renaming the namespace means
        /// changing this string too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.RelacionDocumentos.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Hidden from designer serialization and the property grid, so the designer neither
        /// persists nor shows it. Section1 to Section5 map to Sections[0] to Sections[4].
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Indexes by position, so a definition with fewer than five sections makes the
                // higher getters throw.
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// The parameter properties index ParameterFields by position, from 0 for
        /// RelacionDocumentos up to 13 for NumeroContenedores. Inserting or reordering a parameter
        /// in the .rpt shifts every later property onto the wrong field.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_RelacionDocumentos
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_CodigoBarras
        {
            get
            {
                // Position 1; nothing checks that the field at this index is the one the property
                // name gives.
                return this.DataDefinition.ParameterFields[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumOP
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_CAAT
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_DatosGenerales
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_AduanaDespacho
        {
            get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumPatenteOAutorizacion
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NombreAgenteOAduanal
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_FechaEmision
        {
            get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ListadoPedimentosONumCove
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Consecutivo
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroPedimento
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroCove
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroContenedores
        {
            get
            {
                // Highest index used, so the definition needs at least 14 parameter fields or this
                // getter throws.
                return this.DataDefinition.ParameterFields[13];
            }
        }
    }

    /// <summary>
    /// The toolbox icon is the report.bmp resource looked up in the assembly that holds
    /// ExportOptions.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelacionDocumentos : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedRelacionDocumentos()
        {
        }

        /// <summary>
        /// Always cacheable; the setter discards the value.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always false, so cached instances do not share database logon information.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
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
        /// <summary>
        /// Uses the library's default cache timeout constant; assignments are ignored.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds a new report on every call and hands over this component's Site, so the report
        /// sits in the same container as the component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            RelacionDocumentos rpt = new RelacionDocumentos();
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Returns null for every request, so no custom cache key is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
