/*
 * Part of a page class that fills a pedimento header form from business-layer lookups. It also
 * serves a JSON page method that converts a part quantity into a target unit, applies role-based
 * control visibility, sets or clears a discharge block on detail rows, and drives the remesa
 * section. FillHeader takes a comma-separated key, resolves the pedimento, its patent and its
 * entities, then fills combos, text boxes and three grids. It leaves IdPrepedimento and
 * IdTipoOperacion in ViewState for later postbacks. The remesa helpers read the id from the hidden
 * txtIdPrepedimento field, switch sections on by consolidation and acknowledge state, and memoise
 * invoice-id lists in two dictionaries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web;
using System.Web.UI;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using CRE.SupplyTrack.Prepedimento;
using MELTEMEX.SupplyTrack.Clases;
using MELTEMEX.Administracion.Clases;
using Obout.ComboBox;

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
        /// <summary>
        /// Reads QueryString as comma-separated fields: index 1 is the number, 2 the patent, 3 the
        /// aduana, 5 an optional operating entity id and 6 an optional location id; 0 and 4 are not
        /// read here. For example "x,3004567,3210,470,y,12," gives Numero "3004567",
        /// IdEntidadOperacion 12 and, because field 6 is empty, IdUbicacionPedimento -1. Fewer than
        /// seven fields throws IndexOutOfRangeException. Returns the header after the page controls
        /// have been filled from it.
        /// </summary>
        public Pedimento FillHeader(string QueryString)
        {
            #region "Get params query string"
            
            // Split keeps empty entries, so consecutive commas produce string.Empty at that
            // position; the checks on fields 5 and 6 depend on this.
            string[] qsFields = QueryString.Split(new char[] { ',' });

            #endregion

            SATPedimentoBLL objSATPedimentoBLL = new SATPedimentoBLL(SupplyTrackPage.getLoginInfo());
            SATPedimentoFinder objSATPedimentoFinder = new SATPedimentoFinder();

            objSATPedimentoFinder.Numero = qsFields[1];
            objSATPedimentoFinder.Patente = qsFields[2];
            objSATPedimentoFinder.Aduana = qsFields[3];
            // Falls back to -1 when the session has no company; this id scopes the SAT lookups and
            // the entity read below, whose IdPais later filters transport codes.
            objSATPedimentoFinder.IdEntidadOperacion = Session["IdCompania"] != null ? int.Parse(Session["IdCompania"].ToString()) : -1;

            EntidadBLL objEntidadBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            var entity = objEntidadBLL.Select(objSATPedimentoFinder.IdEntidadOperacion);

            PedimentoBLL objPedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());

            // Looks up an existing local pedimento with the same aduana, patent, number and
            // company; the result is nullable.
            int? idPrepedimento = objPedimentoBLL.SelectPedimentoCB(new Objects.PedimentoFinder()
            {
                Aduana = objSATPedimentoFinder.Aduana,
                Patente = objSATPedimentoFinder.Patente,
                NumeroPedimento = objSATPedimentoFinder.Numero,
                IdCompania = objSATPedimentoFinder.IdEntidadOperacion
            });

            // A lifted comparison with null is false, so ViewState["IdPrepedimento"] is set only
            // on a positive match; the block and unblock handlers parse this entry.
            if (idPrepedimento > 0) this.ViewState["IdPrepedimento"] = idPrepedimento;

            // The header must be loaded first because its CurpAgenteAduanal is part of the patent
            // lookup that follows.
            SupplyTrack.Objects.Pedimento objPedimento = objSATPedimentoBLL.SelectSATPedimentoHeader(objSATPedimentoFinder);

            // Busca la informacion de las patentes.
            PatentXEntityBLL pxe = new PatentXEntityBLL(SupplyTrackPage.getLoginInfo());
            // The patent is matched by login company, patent number, culture and agent CURP; a
            // null result skips the whole dispatch-entity block.
            PatentXEntity patenteInf = pxe.GT_PatentesXEntidadV2(new Objects.PatentXEntityFinder()
            {
                IdCompany = SupplyTrackPage.getLoginInfo().IdCompany,
                Number = objSATPedimentoFinder.Patente,
                Culture = SupplyTrackPage.getLoginInfo().Culture,
                Curp = objPedimento.CurpAgenteAduanal
            });

            if(patenteInf != null)
            {
                UbicacionBLL objUbicacionBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());

                EntidadBLL objOperacionBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                IList<SupplyTrack.Objects.Entidad> listEnt = objOperacionBLL.SelectentityById(new Objects.EntidadFinder()
                {
                    IdEntidad = patenteInf.IdEntity
                });

                int IdTmpUbication = -1;
                // If several entities come back, the last one's default location wins; an empty
                // list leaves -1.
                foreach (Entidad ent in listEnt)
                {
                    IdTmpUbication = ent.IdDefaultLocation;
                }

                // When no positive default location exists, a unique-key lookup with fixed
                // arguments for the patent's entity supplies one.
                if (IdTmpUbication <= 0)
                {
                    IdTmpUbication = objUbicacionBLL.SelectLocationByUniqueKey(349, string.Empty, string.Empty, patenteInf.IdEntity);
                }

                // This dispatch entity can be replaced further down if the stored header carries
                // its own IdEntidadDespacho.
                this.txtIdEntidadDespacho.Value = patenteInf.IdEntity.ToString();

                DesplegarDatosUbicacion(lblDatosUbicacion, IdTmpUbication);
                this.DesplegarDatosEntidad(lblDatosEntidadDespacho, patenteInf.IdEntity, this.txtNumEntidadDespacho);

                //encontramos patente y id entidad
                if (patenteInf != null)
                {
                    // Copying the patent id onto the header lets the patent combo be preselected
                    // after ConsultarPatentes fills it.
                    objPedimento.IdPatente = patenteInf.IdPatent;
                }
            }
            

            // A non-empty field 5 overrides the session company; otherwise Session["IdCompania"]
            // is parsed, so a missing session value throws here.
            objPedimento.IdEntidadOperacion = qsFields[5] != string.Empty ? int.Parse(qsFields[5]) : int.Parse(Session["IdCompania"].ToString());
            if (qsFields[6] != string.Empty)
            {
                objPedimento.IdUbicacionPedimento = int.Parse(qsFields[6]);
            }
            else
                objPedimento.IdUbicacionPedimento = -1;

            //guardamos id tipo operacion del pedimento para usarla posteriormente en las categorias de los detalles del pedimento.
            this.ViewState.Add("IdTipoOperacion", objPedimento.TipoOperacion);

            this.txtIdImpoExpo.Value = objPedimento.IdEntidadOperacion.ToString();
            this.DesplegarImpoExpo(false);

            this.DesplegarDatosEntidad(lblDatosImpoExpo, objPedimento.IdEntidadOperacion, this.txtNumImpoExpo);

            // When the operating entity is set and differs from the session company, the glosa
            // error row is shown and the detail, partida, create and invoice-link buttons are
            // disabled; regimes are not loaded in that case.
            if (objPedimento.IdEntidadOperacion != -1 && objPedimento.IdEntidadOperacion != int.Parse(Session["IdCompania"].ToString()))
            {
                this.trMsgeErrorGLOSA.Visible = true;
                this.btnAgregarDetalle.Enabled = false;
                this.btnAplicarPartida.Enabled = false;
                this.btnCreatePartidas.Enabled = false;
                this.btnLigarFacturas.Enabled = false;
            }
            else
            {
                // The real pedimento key is selected before ConsultarRegimenes runs.
                this.cmbClavesPedimentos.SelectedValue = objPedimento.IdClavePedimentoReal.ToString();
                this.ConsultarRegimenes();
            }

            // A stored dispatch entity takes precedence over the one derived from the patent, and
            // its data labels are redrawn.
            if (objPedimento.IdEntidadDespacho != -1)
            {
                this.txtIdEntidadDespacho.Value = objPedimento.IdEntidadDespacho.ToString();
                this.DesplegarDatosEntidad(this.lblDatosEntidadDespacho, int.Parse(this.txtIdEntidadDespacho.Value),
                    this.txtNumEntidadDespacho);
            }

            txtNumero.Text = objPedimento.NumeroPedimento;

            // Each combo is populated by its Consultar call before BuscarEnCombo tries to select
            // the stored id in it.
            this.ConsultarPatentes();

            if (objPedimento.IdPatente != -1)
            {
                FillObjects.BuscarEnCombo(cmbPatentes, objPedimento.IdPatente.ToString().Trim());
            }

            this.ConsultarAduanas();

            this.ConsultarRFCFacturacion(true);

            if (objPedimento.IdAduanaDespacho != -1)
                FillObjects.BuscarEnCombo(cmbAduanas, objPedimento.IdAduanaDespacho.ToString());

            this.ConsultarRecintosFiscalizados();
            if (objPedimento.IdRecintoFiscalizado != -1)
                FillObjects.BuscarEnCombo(ddlRecintoFiscalizado, objPedimento.IdRecintoFiscalizado.ToString());

            if (objPedimento.IdUbicacionPedimento != -1)
            {
                FillObjects.BuscarEnCombo(cmbUbicacionPedimento, objPedimento.IdUbicacionPedimento.ToString());
                this.llenalstUbicacionPedimento(true);
            }

            // Fields that ended up with a selection beyond the first entry, or a non-blank number,
            // are locked so the key cannot be edited.
            if (cmbAduanas.SelectedIndex > 0)
                cmbAduanas.Enabled = false;
            if (cmbPatentes.SelectedIndex > 0)
                cmbPatentes.Enabled = false;
            if (!String.IsNullOrEmpty(txtNumero.Text.Trim()))
                txtNumero.Enabled = false;

            // SearchPedimento finds the SAT record by patent, aduana and number; its
            // IdSATPedimento keys both the detailed header and the differences query.
            SupplyTrack.Objects.SATPedimento sATPedimento = objSATPedimentoBLL.SearchPedimento(objSATPedimentoFinder.Patente, objSATPedimentoFinder.Aduana, objSATPedimentoFinder.Numero);
            SupplyTrack.Objects.SATPedimentoEncabezado encabezado = objSATPedimentoBLL.GetPedimentoEncabezado(sATPedimento.IdSATPedimento);

            SupplyTrack.BLL.CatalogoBLL objCatalogoBLL = new SupplyTrack.BLL.CatalogoBLL(SupplyTrackPage.getLoginInfo());
            SupplyTrack.Objects.Catalogo catalogo = new SupplyTrack.Objects.Catalogo();

            System.Data.DataTable dtCat = null;
            System.Data.DataTable dtCod = null;

            #region "Destino de la mercancia."


            // The destination key is looked up in catalog domain 40; on a match, the display text
            // gets StringVar1 and the hidden field gets IdCatalogo.
            if (!string.IsNullOrEmpty(encabezado.ClaveDestinoMercancia))
            {
                catalogo.IdDominio = 40;
                catalogo.StringVar1 = encabezado.ClaveDestinoMercancia;
                IList<SupplyTrack.Objects.Catalogo> lCat = objCatalogoBLL.SelectCatalogoAll(catalogo);

                if (lCat.Count > 0)
                {
                    this.txtDestino.Text = lCat[0].StringVar1;
                    this.hdDestino.Value = lCat[0].IdCatalogo.ToString();
                }
                lCat.Clear();
            }

            #endregion

            #region "Medios de transporte."

            // Two-step lookup: the transport key is found in catalog 3 with status "A", then the
            // matching code row is read for the entity's country and the session culture. The text
            // box shows Codigo while the hidden field keeps the catalog id.
            if (!string.IsNullOrEmpty(encabezado.ClaveTransporteEntrada))
            {
                dtCat = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarCatalogoXCodigo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, encabezado.ClaveTransporteEntrada, "A", 3).Tables[0];
                if (dtCat.Rows.Count > 0)
                {
                    // Session["culture"] is dereferenced with ToString, so a missing culture
                    // throws NullReferenceException here.
                    dtCod = MELTEMEX.SupplyTrack.Clases.clsCodigo.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(dtCat.Rows[0]["IdCatalogo"].ToString()),
                        entity.IdPais, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "A", true, Session["culture"].ToString()).Tables[0];
                    if (dtCod.Rows.Count > 0)
                    {
                        this.txtTransporteEntrada.Text = dtCod.Rows[0]["Codigo"].ToString();
                        this.hdTransporteEntrada.Value = dtCat.Rows[0]["IdCatalogo"].ToString();
                    }
                    // Both tables are cleared and disposed before the next transport block
                    // reassigns the same variables.
                    dtCod.Clear();
                    dtCod.Dispose();

                }
                dtCat.Clear();
                dtCat.Dispose();
            }

            // Same two-step lookup as for the entry transport, applied to the arrival key.
            if (!string.IsNullOrEmpty(encabezado.ClaveTransporteArribo))
            {
                dtCat = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarCatalogoXCodigo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, encabezado.ClaveTransporteArribo, "A", 3).Tables[0];
                if (dtCat.Rows.Count > 0)
                {
                    dtCod = MELTEMEX.SupplyTrack.Clases.clsCodigo.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(dtCat.Rows[0]["IdCatalogo"].ToString()),
                        entity.IdPais, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "A", true, Session["culture"].ToString()).Tables[0];
                    if (dtCod.Rows.Count > 0)
                    {
                        this.txtTransporteArribo.Text = dtCod.Rows[0]["Codigo"].ToString();
                        this.hdTransporteArribo.Value = dtCat.Rows[0]["IdCatalogo"].ToString();
                    }
                    dtCod.Clear();
                    dtCod.Dispose();
                }
                dtCat.Clear();
                dtCat.Dispose();
            }

            // Same two-step lookup again, for the departure key.
            if (!string.IsNullOrEmpty(encabezado.ClaveTransporteSalida))
            {
                dtCat = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultarCatalogoXCodigo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, encabezado.ClaveTransporteSalida, "A", 3).Tables[0];
                if (dtCat.Rows.Count > 0)
                {
                    dtCod = MELTEMEX.SupplyTrack.Clases.clsCodigo.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(dtCat.Rows[0]["IdCatalogo"].ToString()),
                        entity.IdPais, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "A", true, Session["culture"].ToString()).Tables[0];
                    if (dtCod.Rows.Count > 0)
                    {
                        this.txtTransporteSalida.Text = dtCod.Rows[0]["Codigo"].ToString();
                        this.hdTransporteSalida.Value = dtCat.Rows[0]["IdCatalogo"].ToString();
                    }
                    dtCod.Clear();
                    dtCod.Dispose();
                }
                dtCat.Clear();
                dtCat.Dispose();
            }
            #endregion

            #region "Aduana de entrada/salida."

            // Entry/exit aduana is resolved through catalog domain 44, taking the first match as
            // in the destination block.
            if (!string.IsNullOrEmpty(encabezado.AduanaEntradaSalida))
            {
                catalogo.IdDominio = 44;
                catalogo.StringVar1 = encabezado.AduanaEntradaSalida;
                IList<SupplyTrack.Objects.Catalogo> lCat = objCatalogoBLL.SelectCatalogoAll(catalogo);
                if (lCat.Count > 0)
                {
                    this.txtAduanaES.Text = lCat[0].StringVar1;
                    this.hdAduanaES.Value = lCat[0].IdCatalogo.ToString();
                }
                lCat.Clear();
            }

            #endregion

            #region "Fecha de entrada."

            // The entry date is shown only for operation type keys "1" and "2"; other types leave
            // the field untouched.
            if (sATPedimento.ClaveTipoOperacion == "1" || sATPedimento.ClaveTipoOperacion == "2")
            {
                // DateTime.MinValue is treated as no date.
                if (encabezado.FechaPresentacion != null && encabezado.FechaPresentacion != System.DateTime.MinValue)
                {
                    this.txtFechaEntrada.Text = encabezado.FechaPresentacion.ToString();
                }
            }

            #endregion

            #region "Peso bruto."

            // Zero or negative weights leave the text box as it was.
            if (encabezado.PesoBrutoMercancia > 0)
            {
                this.txtPesoBrutoTxt.Text = encabezado.PesoBrutoMercancia.ToString();
            }

            #endregion

            #region "Fecha de pago."

            if (sATPedimento.FechaPago != null && sATPedimento.FechaPago != System.DateTime.MinValue)
            {
                this.txtFechaPago.Text = sATPedimento.FechaPago.ToString();
            }
            #endregion

            #region "Tipo de cambio"

            if (encabezado.TipoCambio > 0)
            {
                this.txtTipoCambio.Text = encabezado.TipoCambio.ToString();
            }

            #endregion

            #region "Incrementables"

            // N4 prints group separators and four decimals, e.g. 1234.5 shows as "1,234.5000"
            // under an en-US culture.
            if (encabezado.TotalSeguros > 0)
            {
                this.lblSegurosTxt.Text = encabezado.TotalSeguros.ToString("N4");
            }

            if (encabezado.TotalFletes > 0)
            {
                // G4 keeps four significant digits, so 1234.56 shows as "1235" rather than with
                // four decimals like the neighbouring labels.
                this.lblFletesTxt.Text = encabezado.TotalFletes.ToString("G4");
            }

            if (encabezado.TotalEmbalajes > 0)
            {
                this.lblEmbalajesTxt.Text = encabezado.TotalEmbalajes.ToString("N4");
            }

            if (encabezado.TotalOtrosIncrementables > 0)
            {
                this.lblOtrosIncrementablesTxt.Text = encabezado.TotalOtrosIncrementables.ToString("N4");
            }

            // For operation type 1 the customs value is used, otherwise the commercial value, each
            // divided by the exchange rate; e.g. 20000 / 20 = 1000. Decimal.Divide throws
            // DivideByZeroException when TipoCambio is 0.
            decimal totalValue = 0;
            if (objPedimento.TipoOperacion == 1)
                totalValue = Decimal.Divide(objPedimento.ValorAduana, encabezado.TipoCambio);
            else
                totalValue = Decimal.Divide(objPedimento.ValorComercial, encabezado.TipoCambio);
            #endregion

            #region "Fecha de vencimiento de garantia."


            // MinValue is shown as empty, and an empty label triggers CalcularFechaVencimiento to
            // derive the date.
            this.lblFechaVencimientoTxt.Text = objPedimento.FechaVencimiento == System.DateTime.MinValue ? string.Empty : objPedimento.FechaVencimiento.ToString();
            if (this.lblFechaVencimientoTxt.Text.Trim() == "")
                CalcularFechaVencimiento();

            #endregion

            #region "Observaciones"

            this.txtObservaciones.Text = objPedimento.Observaciones;

            #endregion

            #region "Costo por m3 (incrementables)"

            // The same N4 text is copied into a second label so both places show an identical
            // figure.
            this.lblIncrementablesM3Txt.Text = objPedimento.Incrementables.ToString("N4"); ;
            this.lblIncrementablesM3_Txt.Text = lblIncrementablesM3Txt.Text;


            #endregion

            #region "Contribuciones del pedimento"

            // Rates come from the pedimento-level query, amounts from the partida-level query;
            // both use the same finder.
            IList<Objects.GlosaContribuciones> tasasContribuciones = objSATPedimentoBLL.SelectContribucionesSAT_NivelPedimento(objSATPedimentoFinder);
            IList<Objects.GlosaContribuciones> totalesContribuciones = objSATPedimentoBLL.SelectContribucionesSAT_NivelPartida(objSATPedimentoFinder);

            decimal subTEfectivo = 0, subTOtros = 0, subTPedimento = 0;

            // Payment form "0" counts as cash and anything else as other. Example: amounts 100
            // (form 0), 50 (form 6) and 30 (form 0) give cash 130, other 50, total 180.
            for (int i = 0; i < totalesContribuciones.Count; i++)
            {
                if (totalesContribuciones[i].FormaPago.ToString().Trim() == "0")
                    subTEfectivo += totalesContribuciones[i].Importe;
                else
                    subTOtros += totalesContribuciones[i].Importe;

            }
            subTPedimento = subTEfectivo + subTOtros;

            // Three summary rows are appended to the list being bound, with a null FormaPago; the
            // Total row's Clave carries HTML markup that the grid renders as text.
            Objects.GlosaContribuciones gcEf = new Objects.GlosaContribuciones();
            gcEf.Clave = LocRM.GetString("Efectivo");
            gcEf.FormaPago = null;
            gcEf.Importe = subTEfectivo;
            totalesContribuciones.Add(gcEf);


            Objects.GlosaContribuciones gcOt = new Objects.GlosaContribuciones();
            gcOt.Clave = LocRM.GetString("Otros");
            gcOt.FormaPago = null;
            gcOt.Importe = subTOtros;
            totalesContribuciones.Add(gcOt);

            Objects.GlosaContribuciones gcTt = new Objects.GlosaContribuciones();
            gcTt.Clave = "<b><font color='#006699'>Total</font><b>";
            gcTt.FormaPago = null;
            gcTt.Importe = subTPedimento;
            totalesContribuciones.Add(gcTt);

            // The rates grid's container is shown only when rows exist, so an empty result hides
            // the table rather than an empty grid.
            if (tasasContribuciones.Count > 0)
            {
                this.tblGrdTasasContribuciones.Visible = true;
                this.grdTasasContribuciones.DataSource = tasasContribuciones;
                this.grdTasasContribuciones.DataBind();
            }
            else
                this.tblGrdTasasContribuciones.Visible = false;

            if (totalesContribuciones.Count > 0)
            {
                this.tblGrdTotalesContribuciones.Visible = true;
                this.grdTotalesContribuciones.DataSource = totalesContribuciones;
                this.grdTotalesContribuciones.DataBind();
            }
            else
                this.tblGrdTotalesContribuciones.Visible = false;
            #endregion

            #region "Historial de Rectificaciones."

            // The rectification history is bound only when at least one rectification exists.
            IList<GLOSARectificaciones> rectifications = objSATPedimentoBLL.SelectSATRectificaciones(objSATPedimentoFinder);
            if (rectifications.Count > 0)
            {
                this.tblGrdHistorialRectification.Visible = true;
                this.grdHistorialRectificacion.DataSource = rectifications;
                this.grdHistorialRectificacion.DataBind();
            }
            else
            {
                this.tblGrdHistorialRectification.Visible = false;
            }
            #endregion

            #region "Diferencias Rectificacion."

            // Differences are copied into a DataTable so that DataTable.Compute can total them
            // with filter expressions.
            IList<SATPedimentoDiferenciaContribucion> diff = objSATPedimentoBLL.SelectWithClavePedimentoDiferenciasContribuciones(sATPedimento.IdSATPedimento);
            System.Data.DataTable dtDiff = new System.Data.DataTable("Differences");
            dtDiff.Columns.Add("Clave", System.Type.GetType("System.String"));
            dtDiff.Columns.Add("FormaPago", System.Type.GetType("System.String"));
            dtDiff.Columns.Add("Importe", System.Type.GetType("System.Decimal"));
            foreach (SATPedimentoDiferenciaContribucion rDetail in diff)
            {
                DataRow row = dtDiff.NewRow();
                row["Clave"] = rDetail.ClaveGravamen;
                row["FormaPago"] = rDetail.ClaveFormaPago;
                row["Importe"] = rDetail.Importe;
                dtDiff.Rows.Add(row);
            }
            if (dtDiff.Rows.Count > 0)
            {
                // Both sums exclude rows whose Clave is 'DFC' and split on payment form 0. When no
                // row matches, Compute returns DBNull, whose ToString is empty, so the subtotal
                // becomes 0. For example, IVA 200 (form 0), DTA 50 (form 6) and DFC 10 (form 0)
                // give 200 and 50.
                object result = dtDiff.Compute("SUM(Importe)", "FormaPago = 0 and Clave <> 'DFC'");
                object result2 = dtDiff.Compute("SUM(Importe)", "FormaPago <> 0 and Clave <> 'DFC'");
                float subT = result.ToString() != string.Empty ? float.Parse(result.ToString()) : 0;
                float subT2 = result2.ToString() != string.Empty ? float.Parse(result2.ToString()) : 0;
                // The summary rows are added after both Compute calls, so they are not counted in
                // the sums.
                dtDiff.Rows.Add(new object[] { LocRM.GetString("Efectivo"), null, subT });
                dtDiff.Rows.Add(new object[] { LocRM.GetString("Otros"), null, subT2 });
                dtDiff.Rows.Add(new object[] { "<b><font color='#006699'>" + LocRM.GetString("Total") + "</font><b>", null, subT + subT2 });


                this.tblGrdDiferencias.Visible = true;
                this.grdDiferencias.DataSource = dtDiff;
                this.grdDiferencias.DataBind();
            }
            else
            {
                this.tblGrdDiferencias.Visible = false;
            }
            #endregion

            // Rectification reason and apply button start disabled after a header load.
            this.txtMotivoRectificacion.Enabled = false;
            this.btnAplicarRectificacion.Enabled = false;

            // Button attributes are applied last, once all enable and visibility flags above are
            // set.
            atributosBotones();

            return objPedimento;
        }


        #region "WEBMETHODS"

        /// <summary>
        /// Page method called from client script via POST with a JSON response. It returns two
        /// strings: slot 0 is the converted quantity or empty, and slot 1 is "true" or "false"
        /// depending on whether the suggested unit differs from the target unit. Both slots stay
        /// null when cantidadUMCPedimento is null.
        /// </summary>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = false, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static string[] GetCmbUMCPedimento(string idOrgUnit, string idOrgQty, string idParte, string unSuggested, string cantidadUMCPedimento,
            string idEntidadDespacho, string uMCPredimento, string idFactura)
        {
            string[] result = new string[2];

            // The quantity is parsed before anything else, so non-numeric input throws
            // FormatException even when no conversion runs.
            decimal Cantidad = decimal.Parse(idOrgQty);
            decimal cantidadPedimento = 0;
            bool convierteMedida = false;

            if (cantidadUMCPedimento != null)
            {
                // The conversion factor is looked up by customs broker, source and target unit,
                // part, and the invoice id passed as IdParteProveedor.
                ConversionesUnidadesMedidaFinder f = new Objects.ConversionesUnidadesMedidaFinder();
                IList<ConversionesUnidadesMedida> ftcs = new List<ConversionesUnidadesMedida>();
                ConversionesUnidadesMedidaBLL cumBLL = new ConversionesUnidadesMedidaBLL(SupplyTrackPage.getLoginInfo());
                int idEntity = int.Parse(idEntidadDespacho);
                int IdTargetUnit = int.Parse(uMCPredimento);
                int IdSourceUnit = int.Parse(idOrgUnit);
                int IdPart = int.Parse(idParte);
                int idFacturaV = int.Parse(idFactura);

                f.IdCustomsBroker = idEntity;
                f.IdTargetUnit = IdTargetUnit;
                f.IdSourceUnit = IdSourceUnit;
                f.IdPart = IdPart;
                f.IdParteProveedor = idFacturaV;

                // A positive factor multiplies the original quantity, e.g. 10 units with factor
                // 2.5 gives "25" (decimal multiplication keeps the scale, so 10 × 2.5 prints
                // "25.0").
                decimal umcp = cumBLL.ConversionUMCToPedimentoDetail(f);
                if (umcp > 0)
                {
                    cantidadPedimento = Cantidad * umcp;
                    result[0] = cantidadPedimento.ToString();
                    convierteMedida = true;
                }
                else
                {
                    // A zero or negative factor is reported as an empty string instead of a
                    // quantity.
                    result[0] = string.Empty;
                }

                //Se verifica si la unidad de medida del fabricante es la misma que viene de la unidad de medida facturas.
                //en caso de que no lo sea tiene que poner parpadear el lbl.
                if (unSuggested != string.Empty)
                {
                    // Slot 1 is set only when unSuggested is non-empty; the client uses this flag
                    // for the label, per the comment above.
                    if (IdTargetUnit != int.Parse(unSuggested))
                    {
                        result[1] = "true";
                    }
                    else
                        result[1] = "false";
                }
            }

            // Slot 1 remains null whenever unSuggested is empty.
            return result;
        }



        #endregion

        #region "FUNCTIONS"

        /// <summary>
        /// Applies role checks to the page controls. Missing roles hide buttons, while the
        /// electronic acknowledge box is enabled only with its role and an existing, not closed
        /// pedimento loaded through IdPrepedimento.
        /// </summary>
        private void VerifyUserRights()
        {
            SecurityBLL objSecurityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());

            PedimentoBLL objPedimentoBLL = new PedimentoBLL(SupplyTrackPage.getLoginInfo());

            Pedimento pedimento = new Pedimento();
            pedimento = objPedimentoBLL.Select(this.IdPrepedimento);

            if (objSecurityBLL.IsInRole("1638") && pedimento != null && !pedimento.Cerrado)
            {
                tbxElectronicAcknowledgePedComplete.Enabled = true;
            }

            //Verificar los derechos para mostrar el boton de PAA.
            if (!objSecurityBLL.IsInRole("1341"))
            {
                btnPAA.Visible = false;
            }

            //Verificar los derechos para mostrar el boton de Apertura de prepedimento.
            if (!objSecurityBLL.IsInRole("1521"))
            {
                btnOpenPedimento.Visible = false;
            }

            //Verificar los derechos para mostrar el boton de Cierre de prepedimento.
            if (!objSecurityBLL.IsInRole("1550"))
            {
                btnClosePedimento.Visible = false;
            }

            if (!objSecurityBLL.IsInRole("1551"))
            {
                // The flyout button is hidden with CSS rather than Visible=false, so it is still
                // rendered into the page.
                btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                btnAuthorizeOpenFlyout.Style.Add(HtmlTextWriterStyle.Display, "none");
            }

            if (!objSecurityBLL.IsInRole("1573"))
            {
                btnOpenRemesas.Visible = false;
            }
        }

        /// <summary>
        /// Marks every checked detail row as blocked for discharge, then reloads the grid.
        /// </summary>
        protected void btnBlockDischarge_Click(object sender, EventArgs e)
        {
            Objects.DetallePedimento detail = new SupplyTrack.Objects.DetallePedimento();
            DetallePedimentoBLL detailBLL = new SupplyTrack.BLL.DetallePedimentoBLL(SupplyTrackPage.getLoginInfo());

            for (int i = 0; i < grdDetalles.Items.Count; i++)
            {
                // Column 22 holds the selection checkbox and column 0 the detail id; a cell
                // rendered as "&nbsp;" has no id and is skipped.
                CheckBox chbSeccionado = (CheckBox)grdDetalles.Items[i].Cells[22].FindControl("cheEliminar");

                if (chbSeccionado.Checked && grdDetalles.Items[i].Cells[0].Text.Trim() != "&nbsp;")
                {
                    // A single detail object is reused and overwritten for each row before every
                    // update call.
                    detail.IdPrepedimento = int.Parse(this.ViewState["IdPrepedimento"].ToString());
                    detail.IdDetallePedimento = int.Parse(grdDetalles.Items[i].Cells[0].Text.Trim());
                    detail.BlockDischarge = true;

                    detailBLL.UpdateBlockDischarge(detail);
                }
            }

            // The grid is redrawn so the saved flags are reflected.
            this.DesplegarDetalles();
        }


        /// <summary>
        /// Clears the discharge block on every row whose checkbox is not checked, skipping rows
        /// without an id, then reloads the grid.
        /// </summary>
        protected void btnUnblockDischarge_Click(object sender, EventArgs e)
        {
            Objects.DetallePedimento detail = new SupplyTrack.Objects.DetallePedimento();
            DetallePedimentoBLL detailBLL = new SupplyTrack.BLL.DetallePedimentoBLL(SupplyTrackPage.getLoginInfo());

            for (int i = 0; i < grdDetalles.Items.Count; i++)
            {
                CheckBox chbSeccionado = (CheckBox)grdDetalles.Items[i].Cells[22].FindControl("cheEliminar");

                if (!chbSeccionado.Checked && grdDetalles.Items[i].Cells[0].Text.Trim() != "&nbsp;")
                {
                    detail.IdPrepedimento = int.Parse(this.ViewState["IdPrepedimento"].ToString());
                    detail.IdDetallePedimento = int.Parse(grdDetalles.Items[i].Cells[0].Text.Trim());
                    detail.BlockDischarge = false;

                    detailBLL.UpdateBlockDischarge(detail);
                }
            }

            this.DesplegarDetalles();
        }




        /// <summary>
        /// Joins the messages with a trailing &lt;br&gt; each, e.g. ["A","B"] becomes
        /// "A&lt;br&gt;B&lt;br&gt;", and marks the custom validator invalid so the text is
        /// displayed.
        /// </summary>
        public void showMassage(List<string> Massage)
        {
            string msg = string.Empty;
            foreach (string m in Massage)
            {
                msg = msg + m + "<br>";
            }

            custError.ErrorMessage = msg;
            custError.IsValid = false;
        }


        #region "FUNCIONES PARA FORMULARIO REMESAS"

        /// <summary>
        /// Loads the pedimento from the hidden id and derives three flags: acknowledged
        /// (consolidated-closed, or consolidated and closed), has an SAAIM3 date, and
        /// consolidated-closed without any partidas. It then toggles the remesa, transport and
        /// partida sections.
        /// </summary>
        private void OcultaCamposParaFormularioRemesas()
        {
            //Se ocultan los componentes  
            int idPre = -1;
            LoginInfo MyLoginInfo = SupplyTrackPage.getLoginInfo();
            Pedimento objPedimento = null;
            PedimentoBLL objPedimentoBLL = new PedimentoBLL(MyLoginInfo);

            bool hasAcknowledge = false;
            bool hasSAAIM3 = false;

            PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(MyLoginInfo);
            bool removeOnlyPartidas = false;

            //Busqueda del pedimento.
            if (int.TryParse(this.txtIdPrepedimento.Value, out idPre))
            {
                // int.TryParse sets idPre to 0 on failure, and that path skips the lookup, leaving
                // objPedimento null.
                objPedimento = objPedimentoBLL.Select(idPre);

                if (objPedimento != null && (objPedimento.ConsolidatedClose || (objPedimento.Consolidated && objPedimento.Cerrado)))
                {
                    hasAcknowledge = true;
                    // Acknowledged consolidated pedimentos force the add-detail button visible.
                    if (!btnAgregarDetalle.Visible)
                    {
                        btnAgregarDetalle.Visible = true;
                    }
                }

                if (objPedimento != null)
                {
                    if (objPedimento.DateSAAIM3.HasValue)
                    {
                        hasSAAIM3 = true;
                    }
                }

                if (objPedimento != null && objPedimento.ConsolidatedClose)
                {
                    PartidaXPedimento objPartidaXPedimento = new PartidaXPedimento();
                    objPartidaXPedimento.IdPrePedimento = idPre;
                    // A consolidated-closed pedimento with zero partidas sets the flag that
                    // regenerates traffic at the end of the method.
                    IList<PartidaXPedimento> listaPartidasXPedimento = objPartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(idPre);
                    if (listaPartidasXPedimento.Count == 0)
                    {
                        removeOnlyPartidas = true;
                    }
                }
            }


            if (hasAcknowledge || hasSAAIM3)
            {
                SetVisibilityForFieldsConsolidados(true);
            }
            else
            {
                SetVisibilityForFieldsConsolidados(true);
            }

            // With remesas enabled, the arrival text box and its button are replaced by the
            // transport key combo.
            if (EnableRemesa)
            {
                this.txtTransporteArribo.Visible = false;
                this.btnArribo.Visible = false;

                int idCatalogo = 3;

                // Catalog 3 is the same catalog id used for the transport lookups in FillHeader.
                System.Data.DataTable catalogoMediosTranspotes = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString, idCatalogo).Tables[0];

                if (catalogoMediosTranspotes != null)
                {
                    this.cmbClavesTransporteArribo.Visible = true;
                    // The header combos are loaded only while the arrival combo still holds "-1",
                    // so existing selections are not reset.
                    if (this.cmbClavesTransporteArribo.SelectedValue == "-1")
                    {
                        this.CargarCombosHeader(false);
                    }
                    if (objPedimento != null)
                    {
                        // Preselects the stored arrival transport when a pedimento was loaded.
                        FillObjects.BuscarEnCombo(this.cmbClavesTransporteArribo, objPedimento.IdTransporteArribo.ToString());
                    }
                }

                // The partidas section is enabled only for pedimentos whose CreatedBy is "G" or
                // "S".
                if ((objPedimento != null && (objPedimento.CreatedBy == "G" || objPedimento.CreatedBy == "S")))
                {
                    EnableDisableDivPartidas(true);
                }
                else
                {
                    EnableDisableDivPartidas(false);
                }

                this.EnableDisableDivRemesas(true);
            }
            else
            {
                this.EnableDisableDivRemesas(false);
            }

            // Forces the update panel to re-render so the visibility changes reach the browser on
            // a partial postback.
            this.UpdatePanelCode.Update();


            // Traffic per invoice is regenerated only for a consolidated-closed pedimento without
            // partidas and with a positive id.
            if (removeOnlyPartidas)
            {
                if (idPre > 0)
                {
                    GeneraTraficoPrepedimentoXFactura(idPre);
                }
            }
        }

        /// <summary>
        /// Loads the pedimento and hides fields unless it is consolidated-closed. When an id is
        /// available from the hidden field or the query string, it treats a non-empty
        /// ElectronicAcknowledge as closed and then enables the remesa section and loads both
        /// remesa grids.
        /// </summary>
        protected void CargaPedimentoConRemesas()
        {
            LoginInfo MyLoginInfo = SupplyTrackPage.getLoginInfo();
            int idPre = -1;
            // TryParse sets idPre to 0 on failure, so the -1 initialiser does not survive an empty
            // field.
            int.TryParse(this.txtIdPrepedimento.Value, out idPre);
            Pedimento objPedimento = new PedimentoBLL(MyLoginInfo).Select(idPre);

            bool Cerrado = false;

            if (objPedimento != null && !objPedimento.ConsolidatedClose)
                OcultaCamposParaFormularioRemesas();

            if (!string.IsNullOrEmpty(this.txtIdPrepedimento.Value) || (Request.QueryString["IdPrepedimento"] != null && !string.IsNullOrEmpty(Request.QueryString["IdPrepedimento"].ToString())))
            {
                // The hidden field is filled from the query string when empty, so later postbacks
                // can read the id from the form.
                if (string.IsNullOrEmpty(this.txtIdPrepedimento.Value))
                    this.txtIdPrepedimento.Value = Request.QueryString["IdPrepedimento"].ToString();

                //Valida si el pedimento esta cerrado.

                if (objPedimento != null && !string.IsNullOrEmpty(objPedimento.ElectronicAcknowledge))
                {
                    // A non-empty electronic acknowledge counts as closed.
                    Cerrado = true;
                }
                if (Cerrado)
                {
                    this.EnableDisableDivRemesas(true);
                    // Button states are set before the two grids are bound for the same pedimento
                    // id.
                    EstatusBotonesFormularioRemesas();
                    CargaGrdRemesas(idPre);
                    CargaGrdRemesasDetail(idPre);
                }
            }
        }


        /// <summary>
        /// Lazily creates the cache, then queries invoice ids once per pedimento id; later calls
        /// with the same id return the same list instance without querying again.
        /// </summary>
        private IList<int> GetListInvoicesCache(RemesaBLL objRemesaBLL, int IdPrepedimento)
        {
            if (dicListInvoicesCache == null)
            {
                dicListInvoicesCache = new Dictionary<int, IList<int>>();
            }
            if (!dicListInvoicesCache.ContainsKey(IdPrepedimento))
            {
                IList<int> Lista = objRemesaBLL.SelectListInvoices(IdPrepedimento);
                dicListInvoicesCache.Add(IdPrepedimento, Lista);
            }
            return dicListInvoicesCache[IdPrepedimento];
        }

        /// <summary>
        /// Same memoisation as the pedimento cache, but keyed by remesa id in a separate
        /// dictionary, so the ids of the two caches never collide.
        /// </summary>
        private IList<int> GetListInvoicesCacheR(RemesaBLL objRemesaBLL, int IdRemesa)
        {
            if (dicListInvoicesCache2 == null)
            {
                dicListInvoicesCache2 = new Dictionary<int, IList<int>>();
            }
            if (!dicListInvoicesCache2.ContainsKey(IdRemesa))
            {
                IList<int> Lista = objRemesaBLL.SelectListInvoicesR(IdRemesa);
                dicListInvoicesCache2.Add(IdRemesa, Lista);
            }
            return dicListInvoicesCache2[IdRemesa];
        }

        #endregion



        #endregion
    }
}
