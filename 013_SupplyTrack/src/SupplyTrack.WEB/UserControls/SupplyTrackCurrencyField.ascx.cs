/*
 * Currency amount box with a label naming the currency. Amount parses and formats the text box.
 * IdCurrency is stored in ViewState and looks up the currency name through CatalogoBLL, using the
 * login info from session. The lookup only runs when the box already has text, so Amount has to be
 * set before IdCurrency for the label to fill.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;


namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackCurrencyField : System.Web.UI.UserControl
    {
        protected TextBox txtCurrency;
        protected Label lbltypeCurrency;

        private static LoginInfo getLoginInfo()
        {
            // Null when the session holds no "objLoginInfo" entry.
            LoginInfo LoginInfo = (SupplyTrack.Objects.LoginInfo)System.Web.HttpContext.Current.Session["objLoginInfo"];
            return LoginInfo;

        }
        private decimal? amount;
        public decimal? Amount
        {
            get
            {
                if (txtCurrency.Text != "")
                {
                    // decimal.Parse uses the current culture and throws FormatException on
                    // non-numeric text.
                    amount = decimal.Parse(txtCurrency.Text);
                    return amount;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                amount = value;
                // Zero, negative and null values all clear the box. A positive value uses the "F"
                // format, e.g. 12.5 becomes "12.50" under a culture with two decimals.
                if (amount != null && amount > 0)
                    txtCurrency.Text = ((decimal)amount).ToString("F");
                else
                {
                    txtCurrency.Text = string.Empty;
                }
            }
        }

        public int? IdCurrency
        {
            get
            {
                return (int?)ViewState["IdCurrency"];
            }
            set
            {
                ViewState["IdCurrency"] = value;
                if (ViewState["IdCurrency"] != null)
                {
                    int idCurrency = int.Parse(ViewState["IdCurrency"].ToString());
                    // With an empty box the label keeps whatever it showed before.
                    if (txtCurrency.Text != "")
                    {
                        CatalogoBLL Catalogo = new CatalogoBLL(getLoginInfo());
                        CatalogoFinder CatalogoFinder = new CatalogoFinder();
                        CatalogoFinder.IdDominio = 2; // moneda
                        CatalogoFinder.IdCatalogo = idCurrency;
                        IList<Catalogo> ListCatalogue = Catalogo.Select(CatalogoFinder);
                        // The first catalog match supplies the name; no match leaves the label
                        // unchanged.
                        if (ListCatalogue.Count > 0)
                        {
                            lbltypeCurrency.Text = ListCatalogue[0].Name;
                        }
                    }

                }

                else
                {
                    lbltypeCurrency.Text = string.Empty;
                }

            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
