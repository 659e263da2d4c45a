/*
 * Edits the decrementable amounts, date, currency and conversion factor of the prepedimento whose
 * id arrives in the IdPrepedimento query string. On the first request the page loads stored values
 * if any exist, or else defaults the date. It disables editing when the pedimento is modulated,
 * closed or has status 'C', and then fills the currency list. Apply gathers the form through
 * GetData and inserts or updates, depending on whether values already exist. Delete removes them
 * and clears the form. Both buttons check the id and the lock again on the server before acting.
 * Changing the currency fetches the conversion factor for the chosen date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Resources;
using System.Reflection;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using WebControlsEx;

	namespace SupplyTrack.Formas
{
    public partial class Decrementables : SupplyTrackPage
    {
        protected ResourceManager LocRM;

        #region Properties

        /// <summary>
        /// Gives the parsed query value, or -1 when the value is missing or not an integer. Callers
        /// test for a value above 0, so "abc" gives -1 and "0" gives 0, and both are treated as no
        /// prepedimento.
        /// </summary>
        private int IDPREPEDIMENTO {
            get {
                    if (Request.QueryString["IdPrepedimento"] != null)
                    {
                        int _idPrepedimento;
                        if (int.TryParse(Request.QueryString["IdPrepedimento"], out _idPrepedimento))
                        {
                            return _idPrepedimento;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request. Postbacks keep the values the controls already
            // hold.
            if (!IsPostBack)
            {
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Stored values are loaded only for a valid id that already has a record. Any
                // other case starts with today's date and blank amounts.
                if ((IDPREPEDIMENTO > 0) && ExistsDecrementablesValuesFromPrepedimento(IDPREPEDIMENTO))
                {
                    // Llenar los datos del formulario con la informacion de la BD
                    SetDataInForm();
                }
                else {
                    // Llenar la fecha con la fecha actual
                    calDate.SelectedDate = DateTime.Now;
                }

                #region Permisos
                // Edit fields and the Apply and Delete buttons are disabled when Modulado or
                // Cerrado is true or Estatus is 'C'. If no pedimento is found, their state is left
                // unchanged.
                if (IDPREPEDIMENTO > 0)
                {
                    PedimentoBLL bll = new PedimentoBLL(getLoginInfo());
                    Pedimento pedimento = new Pedimento();
                    pedimento = bll.ObetenerPedimentoPorId(IDPREPEDIMENTO);

                    if (pedimento != null)
                    {
                        if (pedimento.Modulado == true || pedimento.Cerrado == true || pedimento.Estatus == 'C')
                        {
                            DisabledEnabledFields(false);
                        }
                        else { DisabledEnabledFields(true); }
                    }
                }
                #endregion
                // The currency list is filled on every first load, whether or not stored values
                // were found.
                Fill_Currencies();//Fill currency combos
            }
        }

        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            try
            {
                DecrementablesBLL bll = new DecrementablesBLL();

                // Disabled buttons alone do not block saving, because this server-side check also
                // stops it. Whether a record exists decides between update and insert, and both
                // branches build the data with GetData.
                if (IDPREPEDIMENTO > 0 && !IsPrepedimentoLocked(IDPREPEDIMENTO))
                {
                    if (ExistsDecrementablesValuesFromPrepedimento(IDPREPEDIMENTO))
                    {
                        bll.UpdateDecrementalValuesFromPrepedimento(GetData());
                    }
                    else { bll.InsertDecrementalValuesFromPrepedimento(GetData()); }
                }
            }
            catch (Exception ex) { }
        }

        protected void btnDelete_OnClick(object sender, EventArgs e)
        {
            try
            {
                DecrementablesBLL bll = new DecrementablesBLL();

                // Delete needs all three conditions. The form is cleared only after the delete
                // call returns, so a failed delete leaves the fields as they were.
                if (IDPREPEDIMENTO > 0 && !IsPrepedimentoLocked(IDPREPEDIMENTO) && ExistsDecrementablesValuesFromPrepedimento(IDPREPEDIMENTO))
                {
                    bll.DeleteDecrementalValuesFromPrepedimento(IDPREPEDIMENTO);
                    ClearDecrementalsFields();
                }
            }
            catch (Exception ex) { }
        }

        protected void btnClear_OnClick(object sender, EventArgs e)
        {
            ClearDecrementalsFields();
        }

        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A failure in parsing or in the outer lookup setup falls into the outer catch,
                // which leaves the conversion text unchanged.
                int idCurrency = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo loginInfo = getLoginInfo();
                CatCurrencyBLL currencyBLL = new CatCurrencyBLL(loginInfo);
                CatCurrency currencyFinder = new CatCurrency();
                
                DateTime dtDate;
                // If reading the calendar throws, the current moment is used as the rate date
                // instead.
                try
                {
                    dtDate = this.calDate.SelectedDate;
                }
                catch { dtDate = DateTime.Now; }

                DateTime pDate = dtDate;

                try
                {
                    // The factor in effect for that currency on that date is shown. If the lookup
                    // fails, the earlier text remains.
                    currencyFinder = currencyBLL.SelectCurrency(idCurrency, pDate);
                    this.txtCurrencyConversion.Text = currencyFinder.Factor.ToString();
                }
                catch (Exception ex)
                {
                    //No se hace nada
                }
            }
            catch (Exception ex)
            {
                // Error al consultar los datos
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// El metodo obtiene los datos seleccionados de la forma y lo envia como un tipo DecrementablesOBJ
        /// </summary>
        /// <returns></returns>
        public DecrementablesOBJ GetData()
        {
            // The id comes from the query string, not from the form, so the saved record always
            // belongs to the prepedimento in the URL.
            DecrementablesOBJ objFields = new DecrementablesOBJ();
            objFields.IdPrepedimento = IDPREPEDIMENTO;

            decimal vDecrementablesXFletes;
            // Blank or non-numeric amounts become null, not zero. Under the current culture, ""
            // gives null and "12.5" gives 12.5. The same rule holds for the four amounts that
            // follow.
            if (decimal.TryParse(this.txtDecrementablesXFletes.Text, out vDecrementablesXFletes))
            {
                objFields.DecrementablesXFletes = vDecrementablesXFletes;
            }
            else { objFields.DecrementablesXFletes = null; }

            decimal vDecrementablesXSeguros;
            if (decimal.TryParse(this.txtDecrementablesXSeguros.Text, out vDecrementablesXSeguros))
            {
                objFields.DecrementablesXSeguros = vDecrementablesXSeguros;
            }
            else { objFields.DecrementablesXSeguros = null; }

            decimal vDecrementablesXCarga;
            if (decimal.TryParse(this.txtDecrementablesXCarga.Text, out vDecrementablesXCarga))
            {
                objFields.DecrementablesXCarga = vDecrementablesXCarga;
            }
            else { objFields.DecrementablesXCarga = null; }

            decimal vDecrementablesXDescarga;
            if (decimal.TryParse(this.txtDecrementablesXDescarga.Text, out vDecrementablesXDescarga))
            {
                objFields.DecrementablesXDescarga = vDecrementablesXDescarga;
            }
            else { objFields.DecrementablesXDescarga = null; }

            decimal vOtrosDecrementables;
            if (decimal.TryParse(this.txtOtrosDecrementables.Text, out vOtrosDecrementables))
            {
                objFields.OtrosDecrementables = vOtrosDecrementables;
            }
            else { objFields.OtrosDecrementables = null; }

            DateTime vFecha;
            // Unlike the amounts, the date, currency id and factor are left at the object's
            // defaults when they fail to parse. Note that the date is read from txtDate, not from
            // calDate.
            if (DateTime.TryParse(this.txtDate.Text, out vFecha))
            {
                objFields.Fecha = vFecha;
            }

            int vIdMoneda;
            if (int.TryParse(this.cmbCurrency.SelectedValue, out vIdMoneda))
            {
                objFields.IdMoneda = vIdMoneda;
            }

            double vFactorMoneda;
            // The factor is parsed as a double, while the amounts are parsed as decimal.
            if (double.TryParse(this.txtCurrencyConversion.Text, out vFactorMoneda))
            {
                objFields.FactorMoneda = vFactorMoneda;
            }
            
            return objFields;
        }


        /// <summary>
        /// Asigna en los campos de la forma los datos obtenidos de la BD
        /// </summary>
        private void SetDataInForm()
        {
            // The id and the record's existence are checked again here, so calling this method
            // without a record does nothing.
            if (IDPREPEDIMENTO > 0 && ExistsDecrementablesValuesFromPrepedimento(IDPREPEDIMENTO))
            {
                DecrementablesBLL bll = new DecrementablesBLL();
                DecrementablesOBJ objFields = new DecrementablesOBJ();
                
                objFields = bll.SelectDecrementalsFromPrepedimento(IDPREPEDIMENTO);

                // Null amounts are shown as empty text, which GetData turns back into null on the
                // next save.
                this.txtDecrementablesXFletes.Text = (objFields.DecrementablesXFletes != null) ? objFields.DecrementablesXFletes.ToString() : "";
                this.txtDecrementablesXSeguros.Text = (objFields.DecrementablesXSeguros != null) ? objFields.DecrementablesXSeguros.ToString() : "";
                this.txtDecrementablesXCarga.Text = (objFields.DecrementablesXCarga != null) ? objFields.DecrementablesXCarga.ToString() : "";
                this.txtDecrementablesXDescarga.Text = (objFields.DecrementablesXDescarga != null) ? objFields.DecrementablesXDescarga.ToString() : "";
                this.txtOtrosDecrementables.Text = (objFields.OtrosDecrementables != null) ? objFields.OtrosDecrementables.ToString() : "";
                this.txtDate.Text = objFields.Fecha.ToShortDateString();

                // The currency is chosen by its id written as a string, and the factor is shown
                // through its default ToString.
                this.cmbCurrency.SelectedValue = objFields.IdMoneda.ToString();
                this.txtCurrencyConversion.Text = objFields.FactorMoneda.ToString();
            }
        }


        /// <summary>
        /// Limpia los campos de la forma.
        /// </summary>
        private void ClearDecrementalsFields()
        {
            this.txtDecrementablesXFletes.Text = String.Empty;
            this.txtDecrementablesXSeguros.Text = String.Empty;
            this.txtDecrementablesXCarga.Text = String.Empty;
            this.txtDecrementablesXDescarga.Text = String.Empty;
            this.txtOtrosDecrementables.Text = String.Empty;
            // Clearing resets the date to the current moment and selects the first entry in the
            // currency list, rather than blanking them.
            this.calDate.SelectedDate = DateTime.Now;
            this.cmbCurrency.SelectedIndex = 0;
            this.txtCurrencyConversion.Text = String.Empty;
        }

        /// <summary>
        /// Metodo que valida si existen valores decrementables para el prepedimento.
        /// </summary>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public bool ExistsDecrementablesValuesFromPrepedimento(int IdPrepedimento)
        {
            // Each call makes a new BLL and runs its own existence query. Page_Load and the button
            // handlers may call this more than once per request.
            DecrementablesBLL bll = new DecrementablesBLL();
            return bll.ExistsDecrementablesValuesFromPrepedimento(IdPrepedimento);
        }

        /// <summary>
        /// Indica si el prepedimento esta modulado, cerrado o con estatus 'C'.
        /// </summary>
        private bool IsPrepedimentoLocked(int idPrepedimento)
        {
            PedimentoBLL bll = new PedimentoBLL(getLoginInfo());
            Pedimento pedimento = bll.ObetenerPedimentoPorId(idPrepedimento);
            // A pedimento that is not found counts as unlocked, so Apply and Delete can go ahead
            // for it.
            return pedimento != null && (pedimento.Modulado == true || pedimento.Cerrado == true || pedimento.Estatus == 'C');
        }


        /// <summary>
        /// Habilita o deshabilita los campos de la forma.
        /// </summary>
        /// <param name="bBlock">Si true, campos habilitados dehabilitados si false</param>
        private void DisabledEnabledFields(bool bBlock) {
            // True enables the fields and false disables them. The date, currency, conversion
            // factor and Clear button are not touched.
            this.txtDecrementablesXFletes.Enabled = bBlock;
            this.txtDecrementablesXSeguros.Enabled = bBlock;
            this.txtDecrementablesXCarga.Enabled = bBlock;
            this.txtDecrementablesXDescarga.Enabled = bBlock;            
            this.txtOtrosDecrementables.Enabled = bBlock;

            this.btnApply.Enabled = bBlock;
            this.btnDelete.Enabled = bBlock;
        }

        protected void Fill_Currencies()
        {
            LoginInfo loginInfo;
            loginInfo = getLoginInfo();
            CatCurrencyBLL logic = new CatCurrencyBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder();
            // The catalog culture comes from the session's "culture" value.
            finder.Culture = Session["culture"].ToString();
            IList<CatCurrency> currency = new List<CatCurrency>();
            
            try
            {
                // If the select throws, the empty list is kept, so the combo is still filled
                // below.
                currency = logic.Select(finder);
            }
            catch (Exception ex) { }
            // Binds Name as the display text and IdCatalog as the value. It also passes the
            // AllItemsCmb resource string and "NoHayRegistros" to the Fill extension.
            cmbCurrency.Fill(currency, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, "NoHayRegistros");
        }
        #endregion
    }
}
