/*
 * Builds the data set and parameters for a report that projects how a quantity of a model (the
 * parent part of a bill of materials) would be regularized against import documents on a given
 * date. Page_Load stores the id of the company's "Present" discharge scenario in ViewState on
 * first load. txtModel_Select stores the chosen part's unit id (IdUMP) and shows the unit's name.
 * GenerateDataSource reads both ViewState values, so a scenario must be configured and a model
 * picked in the autocomplete before the report runs. It runs a discharge simulation inside an
 * express sync window, then fetches one report row per discharged result into a table whose
 * columns match the labels from GenerateParameters; caught errors go to lblErrorMessage and the
 * method returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
/// <summary>
/// <Description>
/// Control de usuario que genera el reporte de proyeccion de regularizacion por numero de parte. 
/// </Description>
/// </summary>
namespace SupplyTrack.WEB.Controls
{
    public partial class ReportRegularizationByModel : Tools.ReportControl
    {
        #region CarouselMethods

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, because the scenario label and ViewState entries
            // persist across postbacks.
            if (!IsPostBack)
            {
                // Coge los datos del login
                Objects.LoginInfo LogUser = Objects.LoginInfo.CurrentLoginInfo;
                //Se carga el nombre del escenario configurado preset 'Presente' por default
                BLL.DischargeScenarioBLL bllScenarioP = new BLL.DischargeScenarioBLL(LogUser);
                Objects.DischargeScenario objDischargeScenario = new Objects.DischargeScenario();
                // The scenario is looked up by the company's Present preset; a null result or a
                // null Name means none is configured for this company.
                objDischargeScenario = bllScenarioP.SelectScenarioByPreset(LogUser.IdCompany, Enums.DischargeScenarioPreset.Present);
                if (objDischargeScenario != null && objDischargeScenario.Name != null)
                {
                    lblScenario.Text = objDischargeScenario.Name;
                    // Kept in ViewState because GenerateDataSource runs on a later postback and
                    // reads it from there; when no scenario is found, this key is never written.
                    ViewState["idDischargeScenario"] = objDischargeScenario.IdScenario.Value;
                }
                else
                {
                    // The localized "no configured scenario" text is shown in red so the user sees
                    // the report cannot run yet.
                    lblScenario.Text = Resources.SupplyTrack.NoConfiguredScenario;
                    lblScenario.Style.Add("color", "red");
                }
                // The unit label stays blank until a model is chosen in txtModel_Select.
                labelUMP.Text = string.Empty;
                lblErrorMessage.Visible = false;
                lblErrorMessage.Text = string.Empty;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raised when a model is chosen in the autocomplete; valueID carries the part id as text,
        /// and int.Parse throws if it is not numeric.
        /// </summary>
        protected void txtModel_Select(object sender, EventArgs e)
        {
            Objects.LoginInfo LogUser = Objects.LoginInfo.CurrentLoginInfo;
            BLL.ParteBLL bllParte = new BLL.ParteBLL(LogUser);
            Objects.Parte objPart = new Objects.Parte();
            IList<Objects.Parte> ListParts = new List<Objects.Parte>();
            objPart.IdParte = int.Parse(txtModel.valueID);
            ListParts = bllParte.SelectPartById(objPart);
            // The first matched part's unit id is stored for GenerateDataSource, where -1 means
            // the part has no unit and the report is refused.
            ViewState["IdUMP"] = ListParts[0].IdUMP != -1 ? ListParts[0].IdUMP : -1;
            Objects.Catalogo objCatUnit = new Objects.Catalogo();
            BLL.CatalogoBLL bllCatUnit = new BLL.CatalogoBLL(LogUser);
            // The unit name is looked up only when the part query returned at least one part.
            if (ListParts.Count > 0)
            {
                objCatUnit.IdCatalogo = ListParts[0].IdUMP;
                objCatUnit = bllCatUnit.selectObjCatalogo(objCatUnit);
                if (objCatUnit != null)
                {
                    // en-US users see the catalog's Name field; every other culture gets the
                    // Nombre field.
                    labelUMP.Text =  LogUser.Culture == "en-US" ? objCatUnit.Name : objCatUnit.Nombre;
                }
            }
        }

        /// <summary>
        /// Función que obtiene el origen de datos
        /// </summary>
        /// <returns>Origen de datos</returns>
        public override DataSet GenerateDataSource()
        {
            //Se obtiene la info del login
            Objects.LoginInfo login = Objects.LoginInfo.CurrentLoginInfo;
            // Every exception inside is caught below and shown in lblErrorMessage, so callers
            // receive either a filled DataSet or null, never an exception.
            try
            {
                //Se realiza la busqueda de los elementos que integran el modelo
                Objects.MaterialStructureFinder finder = new Objects.MaterialStructureFinder();
                BLL.MaterialStructureBLL bll = new BLL.MaterialStructureBLL(login);
                finder.IdCompany = login.IdCompany;
                // The finder is keyed by company, parent model and cutoff date; txtDate must parse
                // as a DateTime or the parse exception becomes the error message.
                finder.IdPartModelParent = int.Parse(txtModel.valueID);
                finder.DateMax = DateTime.Parse(txtDate.Text);
                IList<Objects.MaterialStructure> ListStructure = new List<Objects.MaterialStructure>();
                ListStructure = bll.SelectElementsOfBOMByMaxDate(finder);
                //Se valida que tenga la lista con elementos
                if (ListStructure.Count == 0)
                    throw new Exception(Resources.SupplyTrack.NoBillOfMaterials);
                 // A previous error message is cleared once the model is known to have
                 // bill-of-materials elements.
                 lblErrorMessage.Visible = false;
                lblErrorMessage.Text = string.Empty;
                //Se ejecuta el forecast
                int idDischargeScenario = (int)ViewState["idDischargeScenario"];
                // Both ViewState values come from Page_Load and txtModel_Select; if either was
                // never set, the unboxing cast throws and the general catch shows that message.
                int IdUMP = (int)ViewState["IdUMP"];
                //Se crea el objeto que guardara lo resultados del forecast 
                Objects.Discharge.DSummary resumen = new Objects.Discharge.DSummary();
                // -1 is the value txtModel_Select stores when the selected part has no unit.
                if (IdUMP == -1)
                    throw new Exception(Resources.SupplyTrack.TheSelectedModelHasNoUnit);
                InventoryEngine.ServerSession session = new InventoryEngine.ServerSession(); ;
                BLL.SyncWindowBLL syncWindowBLL = new BLL.SyncWindowBLL(session);
                int idCompany = login.IdCompany;
                string login1 = login.Login;
                //SE CREA UNA VENTANA DE SIMULACION PARA BITACORA
                using (Objects.SyncWindow.Express syncWindow = syncWindowBLL.CreateExpressWindow(idCompany, login1))
                {
                    // The engine is tied to the company, the Present scenario and the new window's
                    // id, so the simulation runs under that window.
                    BLL.DischargeEngine objDischargeEngine = new BLL.DischargeEngine(login.IdCompany, idDischargeScenario, syncWindow.IdSyncWindow);
                    //SE EJECUTA EL PRONOSTICO CON EL MOTOR DE PRONOSTICO - BLL
                    using (objDischargeEngine.CreateSimulation())
                    {
                        // Discharges the entered quantity of the model, in its own unit, on the
                        // entered date, and writes the outcome into resumen.
                        objDischargeEngine.ModelDischarge(resumen,int.Parse(txtModel.valueID),decimal.Parse(txtQuantity.Text),IdUMP,DateTime.Parse(txtDate.Text),'F');
                        //Se valida que se utilizarion Facturas de importacion
                        if (resumen.InputsUsedCount == 0)
                            throw new Exception(Resources.SupplyTrack.NoImportOperationToAffect);
                    }
                    // Set only when the simulation finished without throwing; an exception leaves
                    // the using block with Successful unset when the window is disposed.
                    syncWindow.Successful = true;
                }
                //Se crea la tabla con origenes de datos
                DataSet dts = new DataSet();
                //Crear la estructura de la tabla
                DataTable toReturn = new DataTable("DataTable1");

                // The column names are the keys that objTODatatable writes, so adding or renaming
                // a column requires the same change there and in the report.
                toReturn.Columns.Add("Patente", System.Type.GetType("System.String"));
                toReturn.Columns.Add("Pedimento", System.Type.GetType("System.String"));
                toReturn.Columns.Add("SeccionAduanera", System.Type.GetType("System.String"));
                toReturn.Columns.Add("Clave", System.Type.GetType("System.String"));
                toReturn.Columns.Add("FechaPago", System.Type.GetType("System.DateTime"));
                toReturn.Columns.Add("FechaEntrada", System.Type.GetType("System.DateTime"));
                toReturn.Columns.Add("TipoCambio", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("Factura", System.Type.GetType("System.String"));
                toReturn.Columns.Add("Proveedor", System.Type.GetType("System.String"));
                toReturn.Columns.Add("FechaFactura", System.Type.GetType("System.DateTime"));
                toReturn.Columns.Add("FactorMoneda", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("TipoMoneda", System.Type.GetType("System.String"));
                toReturn.Columns.Add("NumeroParte", System.Type.GetType("System.String"));
                toReturn.Columns.Add("Fraccion", System.Type.GetType("System.String"));
                toReturn.Columns.Add("CantidadUMC", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("UMC", System.Type.GetType("System.String"));
                toReturn.Columns.Add("FactorConversion", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("CantidadUMP", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("UMP", System.Type.GetType("System.String"));
                toReturn.Columns.Add("ValorDolares", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("ValorComercial", System.Type.GetType("System.Decimal"));
                toReturn.Columns.Add("ValorAduana", System.Type.GetType("System.Decimal"));

                //Se manda llamar el BLL para ejecutar el metodo
                BLL.DischargeScenarioBLL scenarioBll = new BLL.DischargeScenarioBLL(login);
                // One finder object is reused on every pass of the loop, and all five of its key
                // fields are overwritten each time.
                Objects.RegularizationByModelForecast objRBMF = new Objects.RegularizationByModelForecast();
                Objects.RegularizationByModelForecast objRBMFResult = new Objects.RegularizationByModelForecast();
                //Se ejecuta el metodo que me devuelve los elementos de la proyeccion
                for (int i = 0; i < resumen.DischargedResults.Count; i++)
                {
                    // Each discharged result names the import entry (pedimento), invoice and
                    // detail line it consumed, plus the quantity and unit taken.
                    objRBMF.IdPedimento = resumen.DischargedResults[i].Input.IdPedimento;
                    objRBMF.IdInvoice = resumen.DischargedResults[i].Input.IdInvoice;
                    objRBMF.IdPedimentoDetail = resumen.DischargedResults[i].Input.IdPedimentoDetail;
                    objRBMF.TotalQuantity = resumen.DischargedResults[i].TotalQuantity;
                    objRBMF.IdUnit = resumen.DischargedResults[i].IdUnit;
                    // Adds at most one row per discharged result; a null lookup adds nothing, so 3
                    // results with one null lookup give 2 rows.
                    toReturn = objTODatatable(scenarioBll.SelectDataReportRegularizationByModelForecast(objRBMF), toReturn);
                }
                // A table with no rows is reported as an error instead of returning an empty
                // report.
                if (toReturn.Rows.Count > 0)
                    dts.Tables.Add(toReturn);
                else
                    throw new Exception(Resources.SupplyTrack.NoInformationToCreateTheReport);
                return dts;
            }
            catch (Objects.Discharge.DError error)
            {
                // DError is caught before the general Exception, and the engine builds the text
                // for it.
                lblErrorMessage.Visible = true;
                lblErrorMessage.Text = BLL.DischargeEngine.GenerateErrorMessage(error);
            }
            catch (Exception ex)
            {
                lblErrorMessage.Visible = true;
                lblErrorMessage.Text = ex.Message;
            }
            // Reached only after one of the catches has filled lblErrorMessage.
            return null;
        }

        /// <summary>
        /// Convierte un objeto RegularizationByModelForecast en un datatable
        /// </summary>
        /// <param name="objRBMF">objeto RegularizationByModelForecast</param>
        /// <param name="dt">Datatable de salida</param>
        /// <returns>Datatable con elementos</returns>
        public DataTable objTODatatable(Objects.RegularizationByModelForecast objRBMF, DataTable dt)
        {
            // A null lookup result leaves the table unchanged, so the caller can pass lookup
            // results straight in.
            if (objRBMF != null)
            {
                // The row takes dt's schema, so every column written here must exist in the table
                // built in GenerateDataSource, or the indexer throws.
                DataRow dr = dt.NewRow();
                dr["Patente"] = objRBMF.Patente;
                dr["Pedimento"] = objRBMF.Pedimento;
                dr["SeccionAduanera"] = objRBMF.SeccionAduanera;
                dr["Clave"] = objRBMF.Clave;
                dr["FechaPago"] = objRBMF.FechaPago;
                dr["FechaEntrada"] = objRBMF.FechaEntrada;
                dr["TipoCambio"] = objRBMF.TipoCambio;
                dr["Factura"] = objRBMF.Factura;
                dr["Proveedor"] = objRBMF.Proveedor;
                dr["FechaFactura"] = objRBMF.FechaFactura;
                dr["FactorMoneda"] = objRBMF.FactorMoneda;
                dr["TipoMoneda"] = objRBMF.TipoMoneda;
                dr["NumeroParte"] = objRBMF.NumeroParte;
                dr["Fraccion"] = objRBMF.Fraccion;
                dr["CantidadUMC"] = objRBMF.CantidadUMC;
                dr["UMC"] = objRBMF.UMC;
                dr["FactorConversion"] = objRBMF.FactorConversion;
                dr["CantidadUMP"] = objRBMF.CantidadUMP;
                dr["UMP"] = objRBMF.UMP;
                dr["ValorDolares"] = objRBMF.ValorDolares;
                dr["ValorComercial"] = objRBMF.ValorComercial;
                dr["ValorAduana"] = objRBMF.ValorAduana;
                dt.Rows.Add(dr);
            }
            // The same table instance is returned with the row appended in place.
            return dt;
        }

        /// <summary>
        /// Función que obtiene los parámetros del reporte
        /// </summary>
        /// <returns>Parámetros del reporte</returns>
        public override System.Collections.Generic.IDictionary<string, object> GenerateParameters()
        {
            try
            {
                // Keys must match the report's parameter names; Dictionary.Add throws on a
                // duplicate key, which would end in the catch below.
                System.Collections.Generic.IDictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();

                parameters.Add("Model_Description", txtModel.Text);
                parameters.Add("Model_Quantity", txtQuantity.Text);
                parameters.Add("Model_Date", txtDate.Text);
                // The elaboration date is taken in UTC, not in the server's local time.
                DateTime dateReport = DateTime.UtcNow;
                parameters.Add("Report_Date", dateReport);


                // Labels come from the SupplyTrack resources, so they follow the current UI
                // culture.
                parameters.Add("Label_Titulo", Resources.SupplyTrack.Label_Titulo);
                parameters.Add("Label_Cantidad", string.Format("{0}:", Resources.SupplyTrack.Quantity));
                parameters.Add("Label_VigenteAl", string.Format("{0}:", Resources.SupplyTrack.EffectiveDate));
                parameters.Add("Label_ElaboradoEl", string.Format("{0}:", Resources.SupplyTrack.ElaboratedAt));
                // The total label uses the resource named String.
                parameters.Add("Label_Total", string.Format("{0}:", Resources.SupplyTrack.String));
                parameters.Add("Label_Modelo", string.Format("{0}:", Resources.SupplyTrack.Model));

                parameters.Add("Label_Patente", Resources.SupplyTrack.Patent);
                parameters.Add("Label_Pedimento", Resources.SupplyTrack.Number);
                parameters.Add("Label_SeccionAduanera", Resources.SupplyTrack.CustomsSection);
                parameters.Add("Label_Clave", Resources.SupplyTrack.Code);
                parameters.Add("Label_FechaPago", Resources.SupplyTrack.PaymentDate);
                parameters.Add("Label_FechaEntrada", Resources.SupplyTrack.ArrivingDate);
                parameters.Add("Label_TipoCambio", Resources.SupplyTrack.ExchangeRate);
                parameters.Add("Label_Factura", Resources.SupplyTrack.Invoice);
                parameters.Add("Label_Proveedor", Resources.SupplyTrack.Supplier);
                parameters.Add("Label_FechaFactura", Resources.SupplyTrack.InvoiceDate);
                parameters.Add("Label_FactorMoneda", Resources.SupplyTrack.CurrencyFactor);
                parameters.Add("Label_TipoMoneda", Resources.SupplyTrack.CurrencyType);
                parameters.Add("Label_NumeroParte", Resources.SupplyTrack.PartNum);
                parameters.Add("Label_Fraccion", Resources.SupplyTrack.FraccionCatalogo);
                parameters.Add("Label_CantidadUMC", Resources.SupplyTrack.CMUQuantity);
                parameters.Add("Label_UMC", Resources.SupplyTrack.CUM);
                parameters.Add("Label_FactorConversion", Resources.SupplyTrack.HeaderLayoutConversionFactorBySupplier6);
                parameters.Add("Label_CantidadUMP", Resources.SupplyTrack.PMUQuantity);
                parameters.Add("Label_UMP", Resources.SupplyTrack.PUM);
                parameters.Add("Label_ValorDolares", Resources.SupplyTrack.ValorDolares);
                parameters.Add("Label_ValorComercial", Resources.SupplyTrack.CommercialValue);
                parameters.Add("Label_ValorAduana", Resources.SupplyTrack.Value_Customs);


                return parameters;
            }
            catch (Exception ex)
            {
                lblErrorMessage.Visible = true;
                lblErrorMessage.Text = ex.Message;
                // The message is shown and the exception is rethrown with its original stack.
                throw;
            }
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Ruta del reporte configurado
        /// </summary>
        public override string ReportVirtualPath
        {
            get
            {
                // An application-relative path to the report definition file.
                return "~/Reportes/RegularizationByModelForecast.rpt";
            }
        }

        /// <summary>
        /// Título del reporte
        /// </summary>
        public override string ReportTitle
        {
            get
            {
                return Resources.SupplyTrack.ForecastSimulatorRegularizationModel;
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Limpia los campos del reporte
        /// </summary>
        public override void ClearFields()
        {
        }

        /// <summary>
        /// Obtiene los formatos disponibles
        /// </summary>
        /// <returns>Formatos del reporte</returns>
        public override Tools.ReportFormat[] GetAvailableFormats()
        {
            Tools.ReportFormat[] toReturn = new Tools.ReportFormat[3];
            toReturn[0] = Tools.ReportFormat.Excel;
            toReturn[2] = Tools.ReportFormat.Pdf;
            return toReturn;
        }

        /// <summary>
        /// Propiedad que indica el módulo al que pertenece el reporte
        /// </summary>
        public override Tools.ReportModule Module
        {
            // Lists the report under the Compras module.
            get { return Tools.ReportModule.Compras; }
        }

        #endregion
    }
}
