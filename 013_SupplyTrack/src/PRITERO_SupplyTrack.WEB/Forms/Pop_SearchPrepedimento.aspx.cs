/*
 * Serves a popup page that lists pedimentos for selection. Its query-string properties are copied
 * into a finder, which goes to the pedimento business facade, and the result fills the grid. A
 * filter expression built from filterParam narrows the grid to numbers starting with that text.
 * The list loads only on the first request, and validation errors from the facade show in the
 * message label.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;

using SupplyTrack.BLL.Others;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_SearchPrepedimento : SupplyTrackPage
    {
        protected int IdCompany
        {
            get
            {
                // When IdCompania is absent, the logged-in user's company is used; a present but
                // non-numeric value makes int.Parse throw.
                string idCompany = Request.QueryString["IdCompania"];
                if (idCompany == null)
                    idCompany = getLoginInfo().IdCompany.ToString();
                return int.Parse(idCompany);
            }
        }

        protected int IdCustomBroker
        {
            get
            {
                // An absent IdEntidadDespacho becomes -1.
                return int.Parse((Request.QueryString["IdEntidadDespacho"] ?? "-1"));
            }
        }

        protected bool Authorized
        {
            get
            {
                string strAuth = Request.QueryString["Autorizado"] ?? String.Empty;
                // Ordinal comparison with "True", so only that exact casing sets the flag; "true"
                // or any other value gives false.
                return strAuth == bool.TrueString;
            }
        }

        protected bool NotRelatedFull
        {
            get
            {
                string strsNotRelatedFull = Request.QueryString["NoRelacionadosFull"] ?? String.Empty;
                return strsNotRelatedFull == bool.TrueString;
            }
        }

        protected bool NotRelated
        {
            get
            {
                string strNotRelated = Request.QueryString["NoRelacionados"] ?? String.Empty;
                return strNotRelated == bool.TrueString;
            }
        }

        protected bool? AvailableToRelateToSCM
        {
            get
            {
                bool availableToRelateToSCM;
                // Null when the parameter is absent or is not a boolean, so the finder can tell
                // "not given" apart from false.
                if (bool.TryParse(Request.QueryString["AvailableToRelateToSCM"] ?? string.Empty, out availableToRelateToSCM))
                    return availableToRelateToSCM;

                return null;
            }
        }

        protected int IdSCMInvoiceException
        {
            get
            {
                int idSCMInvoiceException;
                int.TryParse(Request.QueryString["IdSCMInvoiceException"] ?? "-1", out idSCMInvoiceException);
                // TryParse yields 0 on failure, so zero, negative and unparsable values all end up
                // as -1.
                return idSCMInvoiceException > 0 ? idSCMInvoiceException : -1;
            }
        }

        protected string FilterExpression
        {
            get
            {
                if (Request.QueryString["filterParam"] == null) return string.Empty;
                // Single quotes are doubled so the value stays inside the literal, and the
                // trailing % makes it a prefix match: filterParam A'B gives NumeroPedimento like
                // 'A''B%'.
                return "NumeroPedimento like '" + Request.QueryString["filterParam"].Replace("'", "''") + "%'";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                loadGridPedimento();
            }
        }


        private void loadGridPedimento()
        {
            PedimentoFinder findObject = new PedimentoFinder();
            findObject.IdCompania = IdCompany;
            findObject.IdEntidadDespacho = IdCustomBroker;
            findObject.Autorizado = Authorized;
            findObject.NoRelacionadosFull = NotRelatedFull;
            findObject.NoRelacionados = NotRelated;
            findObject.AvailableToRelateToSCM = AvailableToRelateToSCM;
            findObject.IdSCMInvoiceException = IdSCMInvoiceException;
            findObject.Culture = getLoginInfo().Culture;
            BLL.PedimentoBLL facade = new BLL.PedimentoBLL(getLoginInfo());
            try
            {
                System.Collections.Generic.IList<Pedimento> lstPedimento = facade.Select(findObject);
                // The filter is set before the grid is filled, so it applies to the rows being
                // bound.
                grdPedimento.FilterExpression = FilterExpression;
                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdPedimento, lstPedimento, getLoginInfo().Culture);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught here; any other exception propagates out
                // of the page.
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }   


    }
}
