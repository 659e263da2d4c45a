using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.Service.Shared.Security;
#endif
using SupplyTrack.Objects;
using SupplyTrack.Objects.Maquila.WarehouseInvoice;
#if false
using SupplyTrack.Service.Maquila.WarehouseInvoice;
#endif
using SupplyTrack.Objects.Maquila.WarehouseInvoice.ExportNAFTA;
using SupplyTrack.Resources;
using SupplyTrack.WEB.UserControls;
using BrimelorD.Core.PublicException;
using System.Collections.Generic;
#if false
using SupplyTrack.Service.Maquila.ADV;
using SupplyTrack.Service.Maquila.ADVFilter;
#endif
using BrimelorD.Core.Util;
using SupplyTrack.Objects.Maquila.ADVFilter;
using SupplyTrack.Objects.Maquila.ADV;
using SupplyTrack.WEB.Util;
#if false
using SupplyTrack.Service.Shared;
#endif
using BrimelorD.Core.Paging;
using SupplyTrack.Objects.Shared;
using System.Data.SqlClient;
using System.Web.Services;
using SupplyTrack.Objects.HES.ExpressNavWs;
using Microsoft.ApplicationBlocks.Data;
#if false
using SupplyTrack.Service.Security;
#endif
using System.ServiceModel;
using SupplyTrack.Logic.HES;
using SupplyTrack.Logic.OldIbatisNet;
using SupplyTrack.Logic.Maquila.WarehouseInvoice;
using System.Xml.Serialization;
using SupplyTrack.Logic.Maquila.WarehouseInvoice.SAT;
using SupplyTrack.Logic.Security.IBatisNet;
using BrimelorD.Logic.Common.IBatisNet;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_SaleInvoiceMenu : SupplyTrackPage
    {
        protected System.Web.UI.WebControls.Button ButtonNuevo;
        protected System.Web.UI.WebControls.Button ButtonConsultar;

        protected void Page_Load(object sender, EventArgs e)
        {
            Page.Title = Resources.SupplyTrack.SalesInvoices;
            Session.Remove("invoiceSCM");
            
        }

        protected void ButtonNuevo_Click(object sender, EventArgs e)
        {            
            Session.Remove("tmpIdSalesInvoice");
            Response.Redirect("~/Web/Forms/Pag_AddSaleInvoice.aspx", true);
        }

        protected void ButtonConsultar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchSaleInvoice.aspx", true);
        }
    }
}
