/*
 * Shows the stored token for the FIEL record picked in a drop-down. On the first request it checks
 * two roles from the session login: the first sends the user to a no-access page, and the second
 * decides whether the token button is shown. It then fills the drop-down and resets every detail
 * field to a placeholder. Changing the selection or clicking the accept button calls
 * LoadTokenInfo, which looks up active tokens by the selected RFC and fills the labels.
 * LoadTokenInfo also sets hdnIdFiel and whether btnGetToken is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Data;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TokenANAM : SupplyTrackPage
    {
        /// <summary>
        /// Public endpoint address built from the configured site address plus the service path;
        /// the methods shown here do not read it.
        /// </summary>
        public String GetToken = ApplicationSettings.SiteAddress + "/Servicios/" + "AVC.asmx/GetTokenANAM";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks keep the user's selection instead of
            // resetting it.
            if (!IsPostBack)
            {
                SecurityBLL securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);

                String A = "1779";
                Boolean B = securityBLL.IsInRole(A);
                if (!B)
                {
                    Response.Redirect("~/formas/noacceso.aspx");
                }
                securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                String A2 = "1780";
                Boolean B2 = securityBLL.IsInRole(A2);
                // This second role check only shows or hides the token button; it does not block
                // the page.
                if (!B2)
                {
                    this.btnGetToken.Visible = false;
                }
                else
                {
                    this.btnGetToken.Visible = true;
                   
                }



                LoadddlFIEL();
                lblStatusTokenInfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                lblDateEmisionInfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                lblDateValidityinfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                txtToken.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                // The value -1 matches the placeholder item's IdFIEL, so both the hidden field and
                // the drop-down mean "nothing selected".
                hdnIdFiel.Value = "-1";
                btnGetToken.Enabled = false;
            }
        }

        public void LoadddlFIEL()
        {
            IList<FIEL> FIELs = new List<FIEL>();
            FIELFinder finder = new FIELFinder();
            FielBLL FIELBll = new FielBLL(getLoginInfo());

            finder.Active = true;
            finder.IdCompany = getLoginInfo().IdCompany;

            // Session "Tipo" picks the query: "A" filters by the session IdEntidad, and "C" uses
            // only the company filter. Any other value leaves the list empty apart from the
            // placeholder. A missing "Tipo" entry throws here.
            if (Session["Tipo"].ToString() == "A")
            {
                finder.IdEntidad = Int32.Parse(Session["IdEntidad"].ToString());
                FIELs = FIELBll.SeleccionarFielPorIdentidadAVC(finder);
            }
            else if (Session["Tipo"].ToString() == "C")
            {
                FIELs = FIELBll.SelectFIELAVC(finder);
            }

            // The placeholder at index 0 has IdFIEL -1, which LoadTokenInfo treats as no selection
            // because it requires a value above 0.
            FIELs.Insert(0, new FIEL
            {
                RFC = "(---)",
                IdFIEL = -1
            });
            ddlFIEL.DataSource = FIELs;
            ddlFIEL.DataTextField = "RFC";
            ddlFIEL.DataValueField = "IdFIEL";
            ddlFIEL.DataBind();

        }

        protected void ddlFIEL_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            LoadTokenInfo();
        }

       

        public void LoadTokenInfo()
        {
            if (Int32.Parse(ddlFIEL.SelectedValue) > 0)
            {
                hdnIdFiel.Value = ddlFIEL.SelectedValue;

                IList<TokenByRFC> Tokens = new List<TokenByRFC>();
                TokenByRFC Token = new TokenByRFC();
                TokenByRFCBLL TokenBLL= new TokenByRFCBLL(getLoginInfo());

                Token.Active = true;
                // Tokens are matched on the displayed RFC text, not on IdFIEL.
                Token.RFC = ddlFIEL.SelectedItem.Text;

                Tokens= TokenBLL.Select(Token);

                // Only exactly one match fills the details. Zero or several matches show a status
                // message and reset the other fields to placeholders.
                if (Tokens.Count <= 0)
                {
                    lblStatusTokenInfo.Text = Resources.SupplyTrack.Token_NoToken;
                    lblDateEmisionInfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                    lblDateValidityinfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                    txtToken.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                }
                else if (Tokens.Count > 1)
                {
                    lblStatusTokenInfo.Text = Resources.SupplyTrack.Token_MoreOneToken;
                    lblDateEmisionInfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                    lblDateValidityinfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                    txtToken.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                }
                else
                {
                    foreach (TokenByRFC Tk in Tokens)
                    {
                        // The dates are compared with DateTime.Today, which is midnight. A
                        // FinalDate of today at 15:00 counts as active all day. An InitDate of
                        // today at 10:00 is later than midnight, so that token shows as expired.
                        if (Tk.InitDate <= DateTime.Today && Tk.FinalDate >= DateTime.Today)
                        {
                            lblStatusTokenInfo.Text = Resources.SupplyTrack.Token_ActiveToken;
                        }
                        else
                        {
                            lblStatusTokenInfo.Text = Resources.SupplyTrack.Token_ExpiredToken;
                        }

                        lblDateEmisionInfo.Text = Tk.InitDate.ToString("dd/MM/yyyy HH:mm:ss");
                        lblDateValidityinfo.Text = Tk.FinalDate.ToString("dd/MM/yyyy HH:mm:ss");
                        txtToken.Text = Tk.Authorization;
                    }
                }
                // The button is enabled for any real selection, whatever the number of tokens
                // found.
                btnGetToken.Enabled=true;
            }
            else
            {
                btnGetToken.Enabled = false;
                hdnIdFiel.Value = "-1";
                lblStatusTokenInfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                lblDateEmisionInfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                lblDateValidityinfo.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
                txtToken.Text = String.Format(Resources.SupplyTrack.NoSelectedCombo);
            }
        }
        protected void btnAcceptGetToken_Click(object sender, EventArgs e)
        {
            LoadTokenInfo();
            // Explicitly refreshes the token update panel so the reloaded values reach the browser
            // in a partial postback.
            UdpToken.Update();
          
        }
    }
}
