/*
 * Pairs a strongly typed Crystal Reports document for the embedded
 * DiferenciasFacturaOrdenCompra.rpt with a cache-aware factory component.
 * CachedDiferenciasFacturaOrdenCompra implements ICachedReport. The caching layer asks it whether
 * the report may be cached, for how long and under what key, then calls CreateReport to get a
 * fresh DiferenciasFacturaOrdenCompra that shares the factory's Site. The report class loads its
 * layout by resource name and exposes five sections and nineteen parameter fields as properties
 * that read them by position. That mapping holds only while the .rpt keeps the same order. Neither
 * class stores state, and every setter discards its value.
 */
namespace SupplyTrack.Reportes
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.Runtime.Serialization;
	/// <summary>
	/// Uses the report.bmp bitmap from the assembly that holds
	/// CrystalDecisions.Shared.ExportOptions as this component's toolbox icon.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")] 
	public class CachedDiferenciasFacturaOrdenCompra : Component, ICachedReport
	{
		public CachedDiferenciasFacturaOrdenCompra()
		{}
                

		/// <summary>
		/// Hidden from the property grid and from designer-generated code, because the value is
		/// fixed and cannot be changed.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public virtual bool IsCacheable
		{
			get
			{
				// Every instance reports itself cacheable, and the empty setter below ignores any
				// attempt to switch caching off.
				return true;
			}
			set
			{}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// Returns false for every instance, and assigning true has no effect because the
				// setter is empty.
				return false;
			}
			set
			{}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{  
				// The timeout comes from the shared CachedReportConstants.DEFAULT_TIMEOUT, so
				// changing that constant affects every factory that reads it, and no instance can
				// override it.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		/// <summary>
		/// Builds a new report object on each call and keeps no reference to it, so any reuse comes
		/// from the caller's cache.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			DiferenciasFacturaOrdenCompra rptH = new DiferenciasFacturaOrdenCompra();

			// Passes the factory's Site on, so a report made by a sited factory sits in the same
			// container context. When the factory has no Site, the report's Site is null as well.
			rptH.Site = Site; 

			return rptH;
		}

		/// <summary>
		/// The request argument is never read, and null is returned for every request, so no
		/// request-specific key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		} 
        
	}

	/// <summary>
	/// Typed wrapper over the embedded report layout. ReportClass locates that layout through the
	/// resource-name properties below.
	/// </summary>
	public class DiferenciasFacturaOrdenCompra : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		  
		public DiferenciasFacturaOrdenCompra() 
		{
		}        
        
        public override string ResourceName
        {
            // Short resource name, which must match the file name of the .rpt embedded in the
            // assembly.
            get { return "DiferenciasFacturaOrdenCompra.rpt"; }
            set { /* do nothing*/ }
        }
		
        public override bool NewGenerator
        {
            // Fixed at true, and like the other overrides, its setter silently discards any
            // assigned value.
            get { return true; }
            set { /* do nothing*/ }
        }
        
        public override string FullResourceName
        {
            // Must equal the manifest resource name of the embedded .rpt, which is the namespace
            // plus the file name, or the layout cannot be found.
            get { return "SupplyTrack.Reportes.DiferenciasFacturaOrdenCompra.rpt"; }
            set { /* do nothing*/ }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            // Sections are read by zero-based position in ReportDefinition, so Section1 is
            // whatever section the .rpt lists first. Adding or reordering sections in the designer
            // shifts what Section1 through Section5 return.
            get { return ReportDefinition.Sections[0]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            // Section5 uses index 4, the last of the five wrapped here, so the layout must contain
            // at least five sections for it to resolve.
            get { return ReportDefinition.Sections[4]; }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Title
        {
            get
            {
                // Parameter properties map to DataDefinition.ParameterFields by index in
                // declaration order: Title 0, Invoice 1, Item 2, and so on up to COMPANY_LOGO_URL
                // at 18. A parameter added or removed in the .rpt changes which field each
                // property returns.
                return DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Invoice
        {
            get
            {
                return DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Item
        {
            get
            {
                return DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Order
        {
            get
            {
                return DataDefinition.ParameterFields[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_ModDate
        {
            get
            {
                return DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_OrderPrice
        {
            get
            {
                return DataDefinition.ParameterFields[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_OrderQty
        {
            get
            {
                // OrderQty at 6 is followed by InvoicePrice at 7 and InvoiceQty at 8. Code that
                // sets these by position must use the same order.
                return DataDefinition.ParameterFields[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_InvoicePrice
        {
            get
            {
                return DataDefinition.ParameterFields[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_InvoiceQty
        {
            get
            {
                return DataDefinition.ParameterFields[8];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_DifferenceDay
        {
            get
            {
                return DataDefinition.ParameterFields[9];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Reception
        {
            get
            {
                return DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroProveedor
        {
            get
            {
                // Indices continue without gaps: NumeroProveedor 11, Proveedor 12, NumeroParte 13,
                // Voucher 14.
                return DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Proveedor
        {
            get
            {
                return DataDefinition.ParameterFields[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_NumeroParte
        {
            get
            {
                return DataDefinition.ParameterFields[13];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Voucher
        {
            get
            {
                return DataDefinition.ParameterFields[14];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_PriceDifference
        {
            get
            {
                return DataDefinition.ParameterFields[15];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_QtyDifference
        {
            get
            {
                // QtyDifference takes 16, directly after PriceDifference at 15, and Tipo follows
                // at 17.
                return DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_Tipo
        {
            get
            {
                return DataDefinition.ParameterFields[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public CrystalDecisions.Shared.IParameterField Parameter_COMPANY_LOGO_URL
        {
            get
            {
                // 18 is the highest index used, so the report must define at least nineteen
                // parameter fields for every accessor to resolve.
                return DataDefinition.ParameterFields[18];
            }
        }
	}
}
