/*
 * Collects filters for an import inventory balance report, runs a stored procedure with them and
 * supplies the report's header values. Page_Load fills the code and company lists once per page,
 * and two radio handlers turn the company list on or off. GenerateDataSource checks the dates,
 * looks up the RFC of the logged-in company, maps every control onto a fixed set of procedure
 * parameters and returns the data set. GenerateParameters builds the company header, title, filter
 * text and column labels. The static li field is written and read only inside GenerateDataSource.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.WEB.Controls {

    public partial class ReportImportInventoryBalances : Tools.ReportControl {
        /// <summary>
        /// Because the field is static, it is shared by every instance of this control. It is
        /// reassigned at the start of each GenerateDataSource call before it is used.
        /// </summary>
        private static Objects.LoginInfo li;

        /// <summary>
        /// Read fresh from the current login on each access; Page_Load uses it to limit the company
        /// list to this user.
        /// </summary>
        public string Login {
            get { return Objects.LoginInfo.CurrentLoginInfo.Login; }
        }

        /// <summary>
        /// Binding happens only on the first load, so a postback does not rebind the lists and
        /// reset the user's choices.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            //Sólo la primera vez que se carga
            if (!IsPostBack) {

                #region control de cargas

                //Combo de 'Codigo'
                BLL.DischargeScenarioBLL bllDS = new BLL.DischargeScenarioBLL(Objects.LoginInfo.CurrentLoginInfo);
                // The finder is passed with no criteria set.
                Objects.DischargeScenarioItemFinder finder = new Objects.DischargeScenarioItemFinder();
                IList<Objects.DischargeScenarioItem> listDischargeScenarios = bllDS.SelectItemFormCodes(finder);

                ddlCode.DataSource = listDischargeScenarios;
                // IdCode becomes ddlCode.SelectedValue, which GenerateDataSource sends as @IdCode.
                ddlCode.DataValueField = "IdCode";
                ddlCode.DataTextField = "CodeView";
                ddlCode.DataBind();


                //Combo de Empresas
                
                BLL.EntidadBLL BllEntity = new BLL.EntidadBLL(new Objects.LoginInfo());
                Objects.EntidadFinder findere = new Objects.EntidadFinder();
                IList<Objects.Entidad> EntityList = new List<Objects.Entidad>();
                List<Objects.Entidad> ListEntity = new List<Objects.Entidad>();
                // Only companies tied to the logged-in user's login are returned.
                findere.Login = this.Login;
                EntityList = BllEntity.SelectEntityByUser(findere);
                foreach (Objects.Entidad entidad in EntityList)
                {
                    // The entity is changed in place so the list shows number and name together;
                    // for example, number 12 and name "Norte" display as "12 / Norte".
                    entidad.RazonSocial = entidad.NumeroEntidad + " / " + entidad.RazonSocial;
                    ListEntity.Add(entidad);
                }
                ddlCompany.DataSource = ListEntity;
                ddlCompany.DataTextField = "RazonSocial";
                // The identidad value is parsed with Convert.ToInt32 for @idCompany and in
                // GenerateParameters.
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();

                #endregion
            }
        }

        /// <summary>
        /// Enables the company list with the white style. It is the reverse of on_rdnBtnChangeR.
        /// </summary>
        protected void on_rdnBtnChangeC(object sender, EventArgs e)
        {
            ddlCompany.Enabled = true;
            ddlCompany.CssClass = "BackgroundWhite";
        }

        /// <summary>
        /// Disables the company list and applies the ComboObligatorio style.
        /// </summary>
        protected void on_rdnBtnChangeR(object sender, EventArgs e)
        {
            ddlCompany.Enabled = false;
            ddlCompany.CssClass = "ComboObligatorio";
        }

        public override System.Data.DataSet GenerateDataSource() {

            // In range mode the end date must be strictly later than the start date, so equal
            // dates throw. If either date is empty, the check is skipped.
            if (rdbNormalRange.Checked) {
                if (dtpEndDate.SelectedValue != null && dtpStartDate.SelectedValue != null) {
                    if (!(dtpEndDate.SelectedValue.Value.CompareTo(dtpStartDate.SelectedValue.Value) > 0)) {
                        throw new Exception(Resources.SupplyTrack.DateEnding);
                    }
                }
            }

            // In expiration-start mode, a date later than the current moment throws. DateTime.Now
            // includes the time, so a date of today at midnight still passes.
            if (rdbExpirationStart.Checked) {
                if (dtpSingleDate.SelectedValue != null) {
                    if (DateTime.Now.CompareTo(dtpSingleDate.SelectedValue) < 0) {
                        throw new Exception(Resources.SupplyTrack.DateLessThanAcutalDate);
                    }
                }
            }

            string rfcOrigin = null;

            li = Objects.LoginInfo.CurrentLoginInfo;

            Objects.EntidadFinder fe = new Objects.EntidadFinder();
            fe.IdEntidad = li.IdCompany;

            BLL.EntidadBLL be = new BLL.EntidadBLL(li);
            // le[0] requires the lookup by the login's company id to return at least one entity.
            IList<Objects.Entidad> le = be.SelectentityById(fe);

            rfcOrigin = le[0].RFC ;

            // The procedure takes its arguments by position, so the placeholders here and the
            // names in SqlParameters must stay in the same order and spelling.
            string sqlComand = "EXEC dbo.ST_ReportImportInventoryBalances @idCompany, @RFC, @IdSupplier, @IdPart, @IdCode, @Virtual, " +
                                "@Temporal, @HTSCode, @Patent, @Document, @Customs, @EntryDateStart, @EntryDateEnd, @PaymentDateStart, " +
                                "@PaymentDateEnd, @InvoiceDateStart, @InvoiceDateEnd, " +
                                "@EntryExpireStart, @EntryExpireEnd, @PaymentExpireStart, @PaymentExpireEnd, @InvoiceExpireStart, @InvoiceExpireEnd, @CurrentQuantityZero";

            // Each row is a name/value pair. When rdbSpecific is checked, supplier, patent,
            // document and customs are sent; otherwise part, code and HTS code are sent. A company
            // id of -1 means no company was chosen. @Temporal is true only when rdbSpecific is off
            // and ddlTemporal's value equals the Temporal resource. Otherwise it is false when the
            // selected text is Definitive, and null for anything else. @CurrentQuantityZero maps
            // the greater-than-zero option to false, the equal-to-zero option to true, and the all
            // option to null.
            object[,] SqlParameters = new object[,]
                                    {
                                        {"@idCompany", rdbCompany.Checked ? Convert.ToInt32(ddlCompany.SelectedValue) : -1},
                                        {"@RFC", rdbRFC.Checked ?  rfcOrigin : null},
                                        {"@IdSupplier", rdbSpecific.Checked ? acSupplier.valueID : null},
                                        {"@IdPart", !rdbSpecific.Checked ? acPart.valueID : null},
                                        {"@IdCode", !rdbSpecific.Checked ? ddlCode.SelectedValue : null},
                                        {"@Virtual", rdbVirtualYes.Checked},
                                        {"@Temporal", rdbSpecific.Checked || ddlTemporal.SelectedValue != Resources.SupplyTrack.Temporal ? (ddlTemporal.SelectedItem.Text == Resources.SupplyTrack.Definitive ? (bool?) false : null) : true},
                                        {"@HTSCode", (!rdbSpecific.Checked && !string.IsNullOrEmpty(this.txtHTSCode.Text)) ? this.txtHTSCode.Text : null},
                                        {"@Patent", (rdbSpecific.Checked && !string.IsNullOrEmpty(this.txtPatentNumber.Text)) ? this.txtPatentNumber.Text : null},
                                        {"@Document", (rdbSpecific.Checked && !string.IsNullOrEmpty(this.txtDocumentNumber.Text)) ? this.txtDocumentNumber.Text : null},
                                        {"@Customs", (rdbSpecific.Checked && !string.IsNullOrEmpty(this.txtCustomsNumber.Text)) ? this.txtCustomsNumber.Text : null},
                                        {"@EntryDateStart", rdbNormalRange.Checked && rdbEntryDate.Checked ? dtpStartDate.SelectedValue : (DateTime?) null},
                                        {"@EntryDateEnd", rdbNormalRange.Checked && rdbEntryDate.Checked ? dtpEndDate.SelectedValue : (DateTime?) null},
                                        {"@PaymentDateStart", rdbNormalRange.Checked && rdbPaymentDate.Checked ? dtpStartDate.SelectedValue : (DateTime?) null},
                                        {"@PaymentDateEnd", rdbNormalRange.Checked && rdbPaymentDate.Checked ? dtpEndDate.SelectedValue : (DateTime?) null},
                                        {"@InvoiceDateStart", rdbNormalRange.Checked && rdbInvoiceDate.Checked ? dtpStartDate.SelectedValue : (DateTime?) null},
                                        {"@InvoiceDateEnd", rdbNormalRange.Checked && rdbInvoiceDate.Checked ? dtpEndDate.SelectedValue : (DateTime?) null},
                                        {"@EntryExpireStart", rdbExpirationStart.Checked && rdbEntryDate.Checked ? dtpSingleDate.SelectedValue : null},
                                        {"@EntryExpireEnd", rdbExpirationEnd.Checked && rdbEntryDate.Checked ? dtpSingleDate.SelectedValue : null},
                                        {"@PaymentExpireStart", rdbExpirationStart.Checked && rdbPaymentDate.Checked ? dtpSingleDate.SelectedValue : null},
                                        {"@PaymentExpireEnd", rdbExpirationEnd.Checked && rdbPaymentDate.Checked ? dtpSingleDate.SelectedValue : null},
                                        {"@InvoiceExpireStart", rdbExpirationStart.Checked && rdbInvoiceDate.Checked ? dtpSingleDate.SelectedValue : null},
                                        {"@InvoiceExpireEnd", rdbExpirationEnd.Checked && rdbInvoiceDate.Checked ? dtpSingleDate.SelectedValue : null},
                                        { "@CurrentQuantityZero", rdbQuantityGreaterZero.Checked ? false : rdbQuantityEqualZero.Checked ? (bool?) true : null}
                                    };

            System.Data.DataSet ds = Tools.DataSetHelper.ExecuteDateSet(sqlComand, SqlParameters);

            // An empty result is reported to the user as an exception carrying a resource message,
            // not as an empty report.
            if (Tools.DataSetHelper.IsEmpty(ds)) {
                throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
            }

            // Only the first table is renamed; any other tables keep their names.
            ds.Tables[0].TableName = "Details";

            return ds;
        }

        public override IDictionary<string, object> GenerateParameters() {
            IDictionary<string, object> parameters = new Dictionary<string, object>();

            Objects.Entidad company = new Objects.Entidad();

            // With rdbCompany checked, the header shows the company picked in the list. Otherwise
            // it shows the logged-in user's company.
            if (rdbCompany.Checked) {
                BLL.EntidadBLL BllEntity = new BLL.EntidadBLL(new Objects.LoginInfo());
                Objects.EntidadFinder findere = new Objects.EntidadFinder();
                IList<Objects.Entidad> EntityList = new List<Objects.Entidad>();
                List<Objects.Entidad> ListEntity = new List<Objects.Entidad>();
                findere.IdEntidad = Convert.ToInt32(this.ddlCompany.SelectedValue);
                EntityList = BllEntity.SelectentityById(findere);
                // The lookup must return at least one entity, or indexing fails.
                company = EntityList[0];
            } else {
                company = new BLL.EntidadBLL(Objects.LoginInfo.CurrentLoginInfo).Select(Objects.LoginInfo.CurrentLoginInfo.IdCompany);
            }

            parameters.Add("companyName", company.RazonSocial);
            parameters.Add("companyTaxID", "RFC:" + company.RFC);
            // The title is direct when rdbVirtualNo is checked and indirect when rdbVirtualYes is
            // checked. Otherwise, when the all option is chosen, it is the generic title.
            parameters.Add("reportTitle", rdbVirtualNo.Checked ? Resources.SupplyTrack.ReportImportInventoryBalances_TitleDirect : rdbVirtualYes.Checked ? Resources.SupplyTrack.ReportImportInventoryBalances_TitleIndirect : Resources.SupplyTrack.ReportImportInventoryBalances_Title);
            // The resource placeholders #START#, #END# and #DATE# are replaced with the formatted
            // dates. The expiration-start text uses dashes (dd-MM-yyyy) while the others use
            // slashes. An empty date picker formats as an empty string. If no date mode is
            // checked, the text is empty.
            parameters.Add("reportFilters", rdbNormalRange.Checked ? Resources.SupplyTrack.ImportsByPeriodFromSTARTtoEND.Replace("#START#", string.Format("{0:dd/MM/yyyy}", dtpStartDate.SelectedValue)).Replace("#END#", string.Format("{0:dd/MM/yyyy}", dtpEndDate.SelectedValue))
                                            : rdbExpirationEnd.Checked ? Resources.SupplyTrack.ExpiredImportsOnDATE.Replace("#DATE#", string.Format("{0:dd/MM/yyyy}", dtpSingleDate.SelectedValue))
                                            : rdbExpirationStart.Checked ? Resources.SupplyTrack.ImportsThatExpireOnDATE.Replace("#DATE#", string.Format("{0:dd-MM-yyyy}", dtpSingleDate.SelectedValue))
                                            : "");
            // The print date is formatted month first (MM/dd/yyyy), unlike the filter text, which
            // puts the day first.
            parameters.Add("reportDate", Resources.SupplyTrack.Date + ": " + DateTime.Now.ToString("MM/dd/yyyy"));
            // Dictionary.Add throws on a duplicate key, so each label name may appear only once.
            parameters.Add("pedimento", Resources.SupplyTrack.ImportExportForm);
            parameters.Add("clave", Resources.SupplyTrack.Code);
            parameters.Add("entrada", Resources.SupplyTrack.Entry);
            parameters.Add("vencimiento", Resources.SupplyTrack.Expiration);
            parameters.Add("factura", Resources.SupplyTrack.Invoice);
            parameters.Add("parte", Resources.SupplyTrack.Part);
            parameters.Add("descripcion", Resources.SupplyTrack.Description);
            parameters.Add("unidadPlanta", Resources.SupplyTrack.UnitPlant);
            parameters.Add("fraccion", Resources.SupplyTrack.HTSCode);
            parameters.Add("saldoInicial", Resources.SupplyTrack.BalanceOpening);
            parameters.Add("saldoActual", Resources.SupplyTrack.CurrentBalance);
            parameters.Add("aduana", Resources.SupplyTrack.Customs);
            parameters.Add("comercial", Resources.SupplyTrack.Comercial);
            parameters.Add("tipoCambio", Resources.SupplyTrack.ValidExchangeRateRange);
            parameters.Add("deudaFiscal", Resources.SupplyTrack.TaxDebt);
            parameters.Add("actualizacion", Resources.SupplyTrack.Update);
            parameters.Add("existencias", Resources.SupplyTrack.Stock);
            parameters.Add("totalValoresTotalesInforme", Resources.SupplyTrack.TotalValuesInTheReport);
            parameters.Add("totalEntries", Resources.SupplyTrack.TotalEntries);
            parameters.Add("totalStock", Resources.SupplyTrack.TotalStock);
            parameters.Add("saldo", Resources.SupplyTrack.Saldo);
            parameters.Add("totalDeOperaciones", Resources.SupplyTrack.TotalOfOperations);
            parameters.Add("inicial", Resources.SupplyTrack.Initial);
            parameters.Add("actual", Resources.SupplyTrack.Current);

            return parameters;
        }

        public override string ReportVirtualPath {
            // The report file path is relative to the application root.
            get { return "~/Reportes/ImportInventoryBalances.rpt"; }
        }

        public override string ReportTitle {
            get { return Resources.SupplyTrack.ReportImportInventoryBalances_Title; }
        }

        public override Tools.ReportModule Module
        {
            get
            {
                return Tools.ReportModule.Portfolio;
            }
        }

        /// <summary>
        /// Only the two range date pickers are cleared. The single date, text boxes and radio
        /// choices keep their values.
        /// </summary>
        public override void ClearFields() {
            dtpStartDate.SelectedValue = null;
            dtpEndDate.SelectedValue = null;
        }

        public override bool HasAccess {
            get {
                // Access is granted unconditionally for this report.
                return true;
            }
        }

        public override Tools.ReportFormat[] GetAvailableFormats() {
            // The second entry is the enum's default value, not a named member.
            return new Tools.ReportFormat[] {
                Tools.ReportFormat.Excel,
                default(Tools.ReportFormat),
                Tools.ReportFormat.EXCELDATAONLY,
                Tools.ReportFormat.PDFPORT,
            };
        }
    }
}
