/*
 * Crystal Reports wrapper for the embedded WWithdrawal_es.rpt layout. WWithdrawal_es exposes the
 * layout's resource names, its sections by position and its first parameter field.
 * CachedWWithdrawal_es is the cache-aware component that creates a new WWithdrawal_es whenever the
 * report engine asks for one.
 */
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;

namespace SupplyTrack.Reportes
{
    #region WWithdrawal_es

    /// <summary>
    /// Summary description for WWithdrawal_es
    /// </summary>
    public class WWithdrawal_es : ReportClass
    {
        public WWithdrawal_es()
        {
        }
    
    	/// <summary>
    	/// This setter and the others below ignore assigned values, so the resource names and the
    	/// generator flag stay fixed.
    	/// </summary>
    	public override string ResourceName
    	{
    		get
    		{
    			return "WWithdrawal_es.rpt";
    		}
    		set
    		{
    			// do nothing for now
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
    		}
    	}
    
    	public override string FullResourceName
    	{
    		get
    		{
    			// Namespace-qualified name under which the embedded .rpt is looked up in the
    			// assembly.
    			return "SupplyTrack.Reportes.WWithdrawal_es.rpt";
    		}
    		set
    		{
    			// do nothing for now
    		}
    	}
    
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	[Browsable(false)]
    	public Section Section1
    	{
    		get
    		{
    			// Section accessors index ReportDefinition.Sections by position, so Section1 to
    			// Section5 map to indexes 0 to 4 and fail if the layout has fewer sections.
    			return this.ReportDefinition.Sections[0];
    		}
    	}
    
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section Section2
    	{
    		get
    		{
    			return this.ReportDefinition.Sections[1];
    		}
    	}
    
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section Section3
    	{
    		get
    		{
    			return this.ReportDefinition.Sections[2];
    		}
    	}
    
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section Section4
    	{
    		get
    		{
    			return this.ReportDefinition.Sections[3];
    		}
    	}
    
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public Section Section5
    	{
    		get
    		{
    			return this.ReportDefinition.Sections[4];
    		}
    	}
    
    	[Browsable(false)]
    	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    	public IParameterField Parameter_COMPANY_LOGO_URL
    	{
    		get
    		{
    			// Returns the first parameter field by position rather than by name, so reordering
    			// parameters in the layout changes what this returns.
    			return this.DataDefinition.ParameterFields[0];
    		}
    	}
    }
    #endregion Class
}




namespace SupplyTrack.Reportes
{
    #region CachedWWithdrawal_es
    /// <summary>
    /// Summary description for CachedWWithdrawal_es
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedWWithdrawal_es : Component, ICachedReport
    {
        public CachedWWithdrawal_es()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Reports are cacheable, logon info is not shared between cached instances, and
                // the timeout is the library's default constant.
                return true;
            }
            set
            {
                // do nothing for now
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing for now
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing for now
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report and passes on this component's Site.
            return new WWithdrawal_es { Site = Site };
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so no custom cache key is supplied.
            string key = null;
            return key;
        }
    }
    #endregion
}
