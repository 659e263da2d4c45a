/*
 * ASP.NET page that takes an uploaded pipe-delimited text file and does one of two things with it:
 * it builds movement notices from it, or it passes it to MovementNoticeBLL to update validation
 * acknowledgments. For notices, btnStartTransfer_Click first runs ValidateFieldsMovementNotice
 * over the whole stream, rewinds it, and hands it to insertaAvisoTraslado. That method parses each
 * block, resolves catalog ids through the get* helpers and CompleteAvisoTraslado, and then shows
 * the dialog grid so the user can pick a customs office for each notice. State crosses postbacks
 * in ViewState under "AvisosTraslado", "file" and "fileName"; grid paging and btnApplyMsg_Click
 * read and update it, and btnApplyMsg_Click finally saves the notices and attaches the uploaded
 * file to each one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Text;
using System.IO;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_MovementNoticeTransference : SupplyTrackPage
    {
        /// <summary>
        /// Control fields are bound by ID from the page markup. lblMessage is a CustomValidator
        /// that shows errors when IsValid is set to false, lblMensajes lists acknowledgment
        /// results, and dlgAduanas is the dialog that holds grdCustoms with btnApplyMsg and
        /// btnCancelMsg.
        /// </summary>
        protected Label lblTitleDischargeForDestruction;
        protected Label Label1;
        protected FileUpload txtUploadFile;
        protected RequiredFieldValidator RequiredFieldValidatorUpload;
        protected Label Label2;
        protected DropDownList ddlFileType;
        protected CompareValidator CompareValidator3;
        protected Button btnStartTransfer;
        protected CustomValidator lblMessage;
        protected Label lblMensajes;
        protected DrameTec.Window.Dialog dlgAduanas;
        protected GridView grdCustoms;
        protected Button btnApplyMsg;
        protected Button btnCancelMsg;

        /// <summary>
        /// Runs on every request, postbacks included, so each button handler below runs only for
        /// users who pass this role check.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            SecurityBLL bll = new SecurityBLL(login);
            if (!bll.IsInRole("1591"))
            {
                Response.Redirect("~/Formas/noacceso.aspx");
                return;
            }
        }

        /// <summary>determina si la extensión del archivo es válida </summary>
        /// <param name="hpf">archivo adjunto</param>
        /// <returns>regresa true si el aechivo es válido</returns>
        protected bool InvalidFileExtension(HttpPostedFile hpf)
        {
            bool respuesta = false;

            // An empty upload skips the whole check and falls through to the default result of
            // false.
            if (hpf.ContentLength > 0)
            {
                /// Aqui obtenemos el nombre del archivo adjunto dentro del server
                string serverFileName = Server.MapPath("../../SAAIM3/" + Path.GetFileName(hpf.FileName));
                ////Obtenemos la extencion del archivo Adjunto
                string fileExtension = serverFileName.Substring(serverFileName.LastIndexOf(Path.DirectorySeparatorChar));
                string[] split = fileExtension.Split('.');
                string _extension = split[split.Length - 1].ToLower();

                // EXTENSIONES de ARCHIVOS VALIDOS
                if (_extension == "xlsx" || _extension == "docx" || _extension == "doc"
                    || _extension == "xls" || _extension == "jpg" || _extension == "jpeg"
                    || _extension == "bmp" || _extension == "pdf")
                {
                    respuesta = true;
                }
            }

            return respuesta;
        }

        /// <summary>
        /// The reader is handed to MovementNoticeBLL.ActualizaAcuseDeValidacion, which fills
        /// avisosSinAcuse by ref. A null dictionary after the call means there is nothing to
        /// report.
        /// </summary>
        private void ActualizaAcuseDeValidacion(Stream file)
        {
            StreamReader reader = new StreamReader(file);
            MovementNoticeBLL manager = new MovementNoticeBLL(SupplyTrackPage.getLoginInfo());

            try
            {
                // Clears the result of any earlier upload, so a non-null but empty dictionary
                // leaves the label hidden and blank.
                lblMensajes.Text = string.Empty;
                lblMensajes.Visible = false;

                Dictionary<string, string> avisosSinAcuse = null;
                manager.ActualizaAcuseDeValidacion(reader, ref avisosSinAcuse);

                StringBuilder errores = new StringBuilder();

                if (avisosSinAcuse != null)//Si se encontraron errores mostramos los mensajes correspondientes
                {
                    // The builder accumulates across iterations and the label is reassigned each
                    // time, so after the loop it shows one HTML-encoded line per notice key and
                    // acknowledgment value, each ending in <br/>.
                    foreach (KeyValuePair<string, string> aviso in avisosSinAcuse)
                    {
                        errores.Append(Resources.SupplyTrack.MovementNotice + ": " + HttpUtility.HtmlEncode(aviso.Key) + " "
                            + Resources.SupplyTrack.secargo + " " + Resources.SupplyTrack.ValidationAcknoledgment + ": " + HttpUtility.HtmlEncode(aviso.Value) + "<br/>");
                        string mensaje = errores.ToString();
                        lblMensajes.Text = mensaje;
                        lblMensajes.Visible = true;
                    }
                }
                else
                {
                    lblMensajes.Text = string.Empty;
                    lblMensajes.Visible = false;
                }
            }
            catch (Exception e)
            {
                lblMessage.ErrorMessage = HttpUtility.HtmlEncode(e.Message);
                lblMessage.IsValid = false;
            }

        }

        /// <summary>
        /// Expects a stream that ValidateFieldsMovementNotice has already accepted and that
        /// btnStartTransfer_Click has rewound to position 0.
        /// </summary>
        private void insertaAvisoTraslado(Stream stream)
        {
            StreamReader reader = new StreamReader(stream);

            //Guardamos el archivo en el viewstate para luego adjuntarlo a los avisos de traslado
            byte[] t_file = new byte[stream.Length];
            stream.Read(t_file, 0, (int)stream.Length);
            this.ViewState["file"] = t_file;
            stream.Position = 0;

            string linea;
            string[] splitBlock;
            LoginInfo li = SupplyTrackPage.getLoginInfo();

            MovementNoticeBLL avisoManager = new MovementNoticeBLL(li);
            MovementNoticeDetailBLL avisoDetailManager = new MovementNoticeDetailBLL(li);

            List<MovementNotice> avisosTraslado = new List<MovementNotice>();
            MovementNotice avisoTraslado = null;
            MovementNoticeDetail detail = null;

            #region Row Position Variables

            int folioPos = 2;
            int tipoMovPos = 3;
            int tipoOperPos = 3;
            int tipoTrasladoPos = 4;
            int ubicacionOrigenPos = 7;
            int numProgramaOrigenPos = 6;
            int RFCOrigenPos = 1;
            int RFCDestinoPos = 8;
            int numProgramaDestinoPos = 10;
            int ubicacionDestinoPos = 11;
            int fechaMovPos = 12;
            int patentePos = 3;
            int curpPos = 4;
            int seqPos = 3;
            int uMCPos = 5;
            int cantidadPos = 6;
            int valorDolaresPos = 7;
            int parteModeloPos = 4;
            #endregion

            try
            {
                while ((linea = reader.ReadLine()) != null)
                {
                    splitBlock = linea.Split('|');
                    // Notices are built across several lines: 2101 starts one, 2102 and 2110 fill
                    // it in, and only 2198 adds it to the list. Codes without a case here, such as
                    // 2100 and 2199, are ignored.
                    switch (splitBlock[0])//Decidimos qué hacer dependiendo del identificador del bloque de la linea
                    {
                        case "2101"://Creamos un nuevo aviso de tráfico, una vez validados los campos
                            avisoTraslado = new MovementNotice();
                            avisoTraslado.CreationDate = DateTime.Today;
                            avisoTraslado.IdCompany = li.IdCompany;
                            avisoTraslado.RFCOrigen = splitBlock[RFCOrigenPos];

                            // An empty folio is stored as null, not as an empty string.
                            if (String.IsNullOrEmpty(splitBlock[folioPos]))
                                avisoTraslado.Folio = null;
                            else
                                avisoTraslado.Folio = splitBlock[folioPos];

                            avisoTraslado.TipoMovimiento = splitBlock[tipoMovPos];
                            avisoTraslado.NameElaborate = li.Login;
                            break;

                        case "2102"://Se completan los campos del aviso de traslado
                            avisoTraslado.TipoOperacion = splitBlock[tipoOperPos];
                            avisoTraslado.TipoTraslado = splitBlock[tipoTrasladoPos];

                            avisoTraslado.UbicacionOrigen = splitBlock[ubicacionOrigenPos];
                            avisoTraslado.NumeroProgramaOrigen = splitBlock[numProgramaOrigenPos];

                            avisoTraslado.RFCDestino = splitBlock[RFCDestinoPos];
                            avisoTraslado.NumeroProgramaDestino = splitBlock[numProgramaDestinoPos];
                            avisoTraslado.UbicacionDestino = splitBlock[ubicacionDestinoPos];

                            // The movement date is optional here; when present it is read as
                            // ddMMyyyy, so eight digits in day, month, year order.
                            if (!splitBlock[fechaMovPos].Equals(string.Empty))
                                avisoTraslado.MovementDate = DateTime.ParseExact(splitBlock[fechaMovPos], "ddMMyyyy", CultureInfo.InvariantCulture);

                            break;

                        case "2110"://AÑadimos los detalles del aviso de traslado
                            detail = new MovementNoticeDetail();
                            // int.Parse and decimal.Parse use the server's current culture, so the
                            // decimal separator in the file has to match it.
                            detail.Sequence = int.Parse(splitBlock[seqPos]);
                            detail.Parte = splitBlock[parteModeloPos];
                            detail.UMC = splitBlock[uMCPos];
                            detail.Quantity = decimal.Parse(splitBlock[cantidadPos]);
                            detail.DollarValue = decimal.Parse(splitBlock[valorDolaresPos]);

                            // Both lookups throw when the part description or unit code is not
                            // found. That exception ends parsing in the catch below, with no
                            // dialog shown and no notice list stored.
                            detail.IdPart = getIdParte(detail.Parte, li);
                            detail.IdMeasurementUnit = getIdCodigoUMC(detail.UMC, li);

                            avisoTraslado.Details.Add(detail);
                            break;

                        case "2198"://///Se completan los daetalles del registro
                            // CompleteAvisoTraslado needs the patente set here, as well as the
                            // origin, destination and type fields from the 2102 line, because it
                            // resolves all of them to ids.
                            avisoTraslado.Patente = splitBlock[patentePos];
                            avisoTraslado.CURP = splitBlock[curpPos];
                            CompleteAvisoTraslado(ref avisoTraslado, li);
                            avisosTraslado.Add(avisoTraslado);
                            break;

                        default:
                            break;
                    }
                }

                // Notices reach this list only after their 2198 line, so a notice whose closing
                // line is missing is not stored or shown.
                this.ViewState["AvisosTraslado"] = avisosTraslado; //Guardamos el viewstate, se usara para crear el aviso
                grdCustoms.DataSource = avisosTraslado;
                grdCustoms.DataBind();
                // Opening the dialog is what lets the user choose a customs office per notice
                // before btnApplyMsg_Click saves anything.
                dlgAduanas.VisibleOnLoad = true;
            }
            catch (Exception ex)
            {
                lblMessage.ErrorMessage = HttpUtility.HtmlEncode(ex.Message);
                lblMessage.IsValid = false;
            }
        }

        /// <summary>
        /// Turns the codes read from the file into database ids. It throws if the patente, origin
        /// location or destination location is not found, and that exception reaches
        /// insertaAvisoTraslado's catch.
        /// </summary>
        protected void CompleteAvisoTraslado(ref MovementNotice aviso, LoginInfo li)
        {
            try
            {
                MovementNoticeLngBLL manager = new MovementNoticeLngBLL(li);
                // A single lookup object is reused for the three catalog lookups. Culture and Type
                // "M" stay fixed, while Category and Sequence are changed before each call, so
                // each call must follow its own two assignments.
                MovementNoticeLng noticeLng = new MovementNoticeLng();
                noticeLng.Culture = li.Culture;
                noticeLng.Type = "M";

                aviso.IdPatente = getIdPatente(aviso.Patente, li);
                aviso.IdOriginLocation = getIdLocation(aviso.RFCOrigen, aviso.UbicacionOrigen, aviso.NumeroProgramaOrigen, li, true);
                aviso.IdDestinationLocation = getIdLocation(aviso.RFCDestino, aviso.UbicacionDestino, aviso.NumeroProgramaDestino, li, false);

                noticeLng.Sequence = aviso.TipoMovimiento;
                noticeLng.Category = "TipoMovimiento";
                aviso.IdMovementType = manager.SelectMovementNoticeLngBySequence(noticeLng).IdMovementNoticeLng;

                noticeLng.Category = "TipoOperacion";
                noticeLng.Sequence = aviso.TipoOperacion;
                aviso.IdOperationType = manager.SelectMovementNoticeLngBySequence(noticeLng).IdMovementNoticeLng;

                noticeLng.Category = "TipoTraslado";
                noticeLng.Sequence = aviso.TipoTraslado;
                aviso.IdMovementNoticeType = manager.SelectMovementNoticeLngBySequence(noticeLng).IdMovementNoticeLng;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected void grdCustoms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Negative row indexes, as on header rows, are skipped because only data rows contain
            // the ddlCustoms dropdown.
            if (e.Row.RowIndex >= 0)
            {
                DropDownList ddlCustoms = e.Row.FindControl("ddlCustoms") as DropDownList;
                List<MovementNotice> avisos = (List<MovementNotice>)ViewState["AvisosTraslado"];
                // The second cell's text is used as the patente number, and the dropdown lists
                // only the customs offices for that patente.
                ddlCustoms.DataSource = loadAduana(e.Row.Cells[1].Text);
                ddlCustoms.DataTextField = "StringVar1";
                ddlCustoms.DataValueField = "IdCatalogo";
                ddlCustoms.DataBind();

                // RowIndex counts within the current page, so the page offset is added to reach
                // the notice in the full list. For example, with PageSize 10, page index 1 and row
                // 3, the notice is avisos[13].
                int selectValue = avisos[e.Row.RowIndex + grdCustoms.PageIndex * grdCustoms.PageSize].IdCustoms;
                // IdCustoms is 0 until the user has saved a choice, so first-time rows default to
                // the first office in the list.
                if (selectValue > 0)
                    ddlCustoms.SelectedValue = selectValue.ToString();
                else
                    ddlCustoms.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the dropdown choices of the visible page back into the stored notice list, using
        /// the same page offset as RowDataBound. Only rows on the current page exist as controls,
        /// so this must run before the page changes and before saving, or the choices on that page
        /// are lost.
        /// </summary>
        protected void SavePageAduana()
        {

            List<MovementNotice> avisos = (List<MovementNotice>)ViewState["AvisosTraslado"];

            for (int i = 0; i < grdCustoms.Rows.Count; i++)
            {
                DropDownList ddlCurrency = (DropDownList)grdCustoms.Rows[i].Cells[2].FindControl("ddlCustoms");
                // int.Parse fails if the selected value is not numeric, for example when a patente
                // has no offices and the dropdown is empty.
                avisos[i + grdCustoms.PageIndex * grdCustoms.PageSize].IdCustoms = int.Parse(ddlCurrency.SelectedValue);
            }

            ViewState["AvisosTraslado"] = avisos;

        }

        /// <summary>
        /// Choices are saved first, while the old page's rows still exist. The grid is then rebound
        /// from ViewState, and that fires RowDataBound to restore any choices already made on the
        /// new page.
        /// </summary>
        protected void grdCustoms_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            //Handle cuando se pagina el datagrid
            SavePageAduana();
            grdCustoms.PageIndex = e.NewPageIndex;

            List<MovementNotice> avisos = (List<MovementNotice>)ViewState["AvisosTraslado"];
            grdCustoms.DataSource = avisos;
            grdCustoms.DataBind();

        }

        protected IList<Catalogo> loadAduana(string numPatente)
        {
            CatalogoBLL manager = new CatalogoBLL(SupplyTrackPage.getLoginInfo());
            return manager.SelectAduanasByNumeroPatente(numPatente);
        }

        /// <summary>
        /// Se validan los campos y el orden de los bloques del archivo de creacion de avisos
        /// </summary>
        protected bool ValidateFieldsMovementNotice(Stream MovementNotice)
        {
            bool retval = true;

            StreamReader reader = new StreamReader(MovementNotice);

            string line = string.Empty;

            #region variables [columnName]

            // Field indexes within the '|'-separated line. As in insertaAvisoTraslado, the same
            // index is read as a different field depending on the block code.
            int blockName = 0;
            int RFCOrigen = 1;
            int folio = 2;
            int tipoMov = 3;
            int tipoOperacion = 3;
            int tipoTraslado = 4;
            int armada = 5;
            int muellePuerto = 9;
            int fechaMovimiento = 12;
            int secuencia = 3;
            int UMC = 5;
            int patente = 3;
            int CURP = 4;
            int numAvisos = 1;
            int numLineas = 2;
            #endregion

            try
            {
                string[] block;
                List<string> listaAvisoTraslado = new List<string>();
                List<string> listaDetailsAvisoTraslado = new List<string>();
                string tipoMov2 = string.Empty;
                // blocks1 counts 2101 lines, which is the number of notices. blocks2 counts the
                // 2101, 2102, 2110 and 2198 lines together, and both are compared with the 2199
                // trailer.
                int blocks1 = 0;
                int blocks2 = 0;
                int fecha;
                // bloques que se esperan en la siguiente linea
                List<int> lineaBloque = new List<int>();
                lineaBloque.Add(2101);

                #region variables seq

                // seq and RFCOrigene hold the folio and origin RFC of the current 2101. Each later
                // block of the same notice must repeat them.
                string seq = string.Empty;
                string RFCOrigene = string.Empty;

                #endregion

                while ((line = reader.ReadLine()) != null)
                {

                    block = line.Split('|');

                    // Codes with no case here are skipped without error. The 2100 header is not
                    // checked against lineaBloque; it only needs at least four fields.
                    switch (block[blockName])
                    {
                        case "2100"://***********inicio bloque
                            if (block.Length < 4)
                            {
                                return false;
                            }
                            break;
                        #region 2101
                        case "2101":/***********aviso traslado primera parte del bloque*/
                            if (!lineaBloque.Contains(2101))
                                return false;

                            blocks1++;//incrementamos el contador de avisos

                            blocks2++;

                            seq = block[folio];//se establece el folio del aviso como seq
                            RFCOrigene = block[RFCOrigen];

                            // Duplicate detection uses the block code, RFC and folio joined into
                            // one string. A second notice with the same RFC and folio is rejected,
                            // and notices without a folio are not checked for duplicates.
                            if (!string.IsNullOrEmpty(seq))
                            {
                                if (listaAvisoTraslado.Contains(block[blockName] + block[RFCOrigen] + block[folio]))
                                    return false;
                                listaAvisoTraslado.Add(block[blockName] + block[RFCOrigen] + block[folio]);
                            }

                            // The movement type must be "A" or "B". It is kept in tipoMov2 because
                            // the 2102 date rule depends on it.
                            if (!block[tipoMov].Equals("A") && !block[tipoMov].Equals("B"))
                            {
                                return false;
                            }

                            #region Variable tipo movimiento
                            tipoMov2 = block[tipoMov];
                            #endregion

                            lineaBloque.Clear();
                            lineaBloque.Add(2102);
                            break;
                        #endregion

                        #region 2102
                        case "2102":/***********aviso traslado 2da parte del bloque*/
                            blocks2++;
                            // The order check and the match against the current notice's folio and
                            // RFC run here only when both this line's folio and the notice's folio
                            // are non-empty.
                            if (!string.IsNullOrEmpty(block[folio]) && !string.IsNullOrEmpty(seq))
                            {
                                if (!lineaBloque.Contains(2102) || seq != block[folio] || RFCOrigene != block[RFCOrigen])
                                    return false;

                                if (listaAvisoTraslado.Contains(block[blockName] + block[RFCOrigen] + block[folio]))
                                    return false;
                                listaAvisoTraslado.Add(block[blockName] + block[RFCOrigen] + block[folio]);
                            }

                            #region validacion tipo operacion y tipo traslado

                            if (!block[tipoOperacion].Equals("1") &&
                                !block[tipoOperacion].Equals("2") &&
                                !block[tipoOperacion].Equals("3") &&
                                !block[tipoOperacion].Equals("4"))
                            {
                                return false;
                            }

                            // Operation types 1 and 2 need a folio on this line; types 3 and 4 may
                            // leave it empty.
                            if (string.IsNullOrEmpty(block[folio]) &&
                                (block[tipoOperacion].Equals("1") || block[tipoOperacion].Equals("2")))
                            {
                                return false;
                            }

                            if (!block[tipoTraslado].Equals("1") &&
                                !block[tipoTraslado].Equals("2") &&
                                !block[tipoTraslado].Equals("3") &&
                                !block[tipoTraslado].Equals("4") &&
                                !block[tipoTraslado].Equals("5"))
                            {
                                return false;
                            }

                            #endregion

                            // Fields 5 and 9 depend on the operation type. Type 2 requires both to
                            // be empty, and any other type requires both to be exactly "IM".
                            if ((block[tipoOperacion].Equals("2") && !block[armada].Equals(string.Empty)) ||
                                (!block[tipoOperacion].Equals("2") && !block[armada].Equals("IM")))
                            {
                                return false;
                            }

                            if ((block[tipoOperacion].Equals("2") && !block[muellePuerto].Equals(string.Empty)) ||
                                (!block[tipoOperacion].Equals("2") && !block[muellePuerto].Equals("IM")))
                            {
                                return false;
                            }

                            // For movement type B the date field must be empty. For any other type
                            // it must be exactly eight characters that parse as an int, which
                            // matches the ddMMyyyy parse in insertaAvisoTraslado.
                            if ((tipoMov2.Equals("B") && !block[fechaMovimiento].Equals(string.Empty)) ||
                                (!tipoMov2.Equals("B") && (block[fechaMovimiento].Length != 8 ||
                                !int.TryParse(block[fechaMovimiento], out fecha))))
                            {
                                return false;
                            }

                            lineaBloque.Clear();
                            lineaBloque.Add(2110);
                            lineaBloque.Add(2198);
                            break;
                        #endregion
                        #region 2110
                        case "2110":/*Parte 3*/
                            // Unlike 2102 and 2198, a detail line always has to match the current
                            // notice's folio and RFC, empty values included.
                            if (!lineaBloque.Contains(2110) || seq != block[folio] || RFCOrigene != block[RFCOrigen])
                                return false;

                            blocks2++;

                            // Exactly eight fields, indexes 0 to 7, which are the ones
                            // insertaAvisoTraslado reads for a detail.
                            if (block.Length != 8)
                                return false;

                            // Detail duplicates also include the sequence, so one notice cannot
                            // repeat a sequence number.
                            if (!string.IsNullOrEmpty(block[folio]) && !string.IsNullOrEmpty(seq))
                            {
                                if (listaDetailsAvisoTraslado.Contains(block[blockName] + block[RFCOrigen] +
                                    block[folio] + block[secuencia]))
                                    return false;
                                listaDetailsAvisoTraslado.Add(block[blockName] + block[RFCOrigen] +
                                    block[folio] + block[secuencia]);
                            }

                            if (block[UMC].Equals(string.Empty))
                                return false;

                            lineaBloque.Clear();
                            lineaBloque.Add(2110);
                            lineaBloque.Add(2198);
                            break;
                        #endregion
                        #region 2198
                        case "2198":/*Parte 4*/
                            blocks2++;

                            if (!string.IsNullOrEmpty(block[folio]) && !string.IsNullOrEmpty(seq))
                            {
                                if (!lineaBloque.Contains(2198) || seq != block[folio] || RFCOrigene != block[RFCOrigen])
                                    return false;

                                if (listaAvisoTraslado.Contains(block[blockName] + block[RFCOrigen] + block[folio]))
                                    return false;
                                listaAvisoTraslado.Add(block[blockName] + block[RFCOrigen] + block[folio]);
                            }

                            // At least seven fields are required. The patente must be four
                            // characters and the CURP eighteen.
                            if (block.Length < 7)
                                return false;


                            if (block[patente].Length != 4)
                                return false;

                            if (block[CURP].Length != 18)
                                return false;

                            lineaBloque.Clear();
                            lineaBloque.Add(2199);
                            lineaBloque.Add(2101);
                            break;
                        #endregion
                        #region 2199
                        case "2199":/***********fin bloque*/
                            if (!lineaBloque.Contains(2199))
                                return false;

                            // The trailer stores the notice count in field 1 and the line count in
                            // field 2. For example, two notices each with one detail line give
                            // blocks1 = 2 and blocks2 = 8, so the trailer must read 2199|2|8.
                            int blockCount = int.Parse(block[numLineas]);
                            int blockCount1 = int.Parse(block[numAvisos]);

                            // A file with fewer than two notices fails at the trailer.
                            if (blocks1 < 2)
                            {
                                return false;
                            }

                            if (blocks2 != blockCount || blocks1 != blockCount1)
                                return false;
                            break;
                            #endregion

                    }
                }

            }
            catch (Exception)
            {
                return false;
            }

            // The trailer checks run only when a 2199 line is present; otherwise reaching the end
            // of the stream returns true.
            return retval;
        }

        protected void btnStartTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                HttpFileCollection hfc = Request.Files;
                HttpPostedFile hpf;

                for (int i = 0; i < hfc.Count; i++)
                {
                    // Only the first posted file is used; any others are ignored.
                    if (i < 1 /*solo se procesa el primer archivo*/)
                    {
                        hpf = hfc[i];
                        if (hpf.ContentLength > 0)
                        {
                            //solo se procesan archivos cuya extension no esta en la lista de InvalidFileExtension
                            if (!InvalidFileExtension(hpf))
                            {
                                Stream stream = hpf.InputStream;

                                if (ddlFileType.SelectedValue.Equals("AvisoTraslado"))
                                {
                                    // Validation reads the stream to its end, so it is rewound
                                    // before insertaAvisoTraslado reads it again.
                                    if (ValidateFieldsMovementNotice(stream))
                                    {
                                        lblMensajes.Visible = false;
                                        stream.Position = 0;
                                        // The original file name is kept for btnApplyMsg_Click,
                                        // which uses it as the attachment name.
                                        this.ViewState["fileName"] = hpf.FileName;
                                        insertaAvisoTraslado(stream);
                                    }
                                    else
                                    {
                                        lblMessage.ErrorMessage = Resources.SupplyTrack.MissingFields;
                                        lblMessage.IsValid = false;
                                        lblMensajes.Visible = false;
                                    }
                                }
                                else
                                {
                                    // Any file type other than "AvisoTraslado" is treated as a
                                    // validation acknowledgment file.
                                    ActualizaAcuseDeValidacion(stream);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessage.ErrorMessage = ex.Message;
                lblMessage.IsValid = true;
            }

        }

        /// <summary>
        /// Only hides the dialog. The parsed notices stay in ViewState until the next upload
        /// replaces them.
        /// </summary>
        protected void btnCancelMsg_Click(object sender, EventArgs e)
        {
            dlgAduanas.VisibleOnLoad = false;
        }


        /// <summary>
        /// Saves the choices on the visible grid page before the whole list is read back, so a
        /// choice made without changing page is still kept.
        /// </summary>
        protected void btnApplyMsg_Click(object sender, EventArgs e)
        {
            dlgAduanas.VisibleOnLoad = false;
            SavePageAduana();

            LoginInfo li = SupplyTrackPage.getLoginInfo();

            List<MovementNotice> avisosTraslado = (List<MovementNotice>)ViewState["AvisosTraslado"];

            MovementNoticeBLL noticeManager = new MovementNoticeBLL(SupplyTrackPage.getLoginInfo());
            RelatedFileMovementNoticeBLL relatedManager = new RelatedFileMovementNoticeBLL(li);
            try
            {
                // Notices are created first. The loop below then uses each notice's
                // IdMovementNotice, read after this call.
                noticeManager.CreaAvisoTraslado(ref avisosTraslado);

                byte[] t_file = (byte[])this.ViewState["file"];
                string fileName = (string)this.ViewState["fileName"];

                // The same stream of uploaded bytes is passed to every notice, as a text/plain
                // attachment, and each one also gets a related-file record under the same name.
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(t_file, 0, t_file.Length);

                    foreach (MovementNotice avisoTraslado in avisosTraslado)
                    {
                        noticeManager.AttachedFileToMovementNotice(avisoTraslado.IdMovementNotice, stream, fileName, "text/plain", "Movement Notice");
                        relatedManager.GenerateRelatedFileMovementNotice(avisoTraslado.IdMovementNotice, fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessage.ErrorMessage = ex.Message;
                lblMessage.IsValid = false;
            }
        }

        /// <summary>
        /// A result of 0 from the lookup means the description is not in the company's parts, and
        /// it is turned into an exception with the description in the message.
        /// </summary>
        private int getIdParte(string desc, LoginInfo li)
        {
            int result = 0;
            ParteModeloBLL manager = new ParteModeloBLL(li);
            ParteModelo parte = new ParteModelo() { IdCompania = li.IdCompany, DescParte = desc };
            result = manager.SelectIdParteByDesc(parte);
            if (result == 0)
                throw new Exception(string.Format(Resources.SupplyTrack.DescriptionNotFound, desc));
            return result;
        }

        /// <summary>
        /// Looks the location up by location number, RFC and authorization. When several match, the
        /// first is used. The Origen flag only chooses which not-found message is thrown.
        /// </summary>
        private int getIdLocation(string rfc, string numeroUbicacion, string autorizacion, LoginInfo li, bool Origen)
        {
            Ubicacion ubicacion = new Ubicacion() { NumeroUbicacion = numeroUbicacion, RFC = rfc, Autorizacion = autorizacion };

            UbicacionBLL manager = new UbicacionBLL(li);

            IList<Ubicacion> ubicaciones;


            ubicaciones = manager.SelectUbicacionByNumberAndRFC(ubicacion);


            if (ubicaciones.Count == 0)
            {
                if (Origen)
                    throw new Exception(string.Format(Resources.SupplyTrack.OriginLocationNumberNotFound, numeroUbicacion));
                else
                    throw new Exception(string.Format(Resources.SupplyTrack.DestinationLocationNumberNotFound, numeroUbicacion));
            }

            return ubicaciones[0].IdUbicacion;

        }

        /// <summary>
        /// A result of 0 means the patente number was not found, and it becomes an exception.
        /// </summary>
        private int getIdPatente(string patente, LoginInfo li)
        {

            PatentXEntityBLL manager = new PatentXEntityBLL(li);

            int result = manager.GetIdPatenteByNumber(patente);

            if (result == 0)
            {
                throw new Exception(string.Format(Resources.SupplyTrack.PatentNotFound, patente));
            }

            return result;

        }

        /// <summary>
        /// When several codes match, the first one's id is used; an empty result becomes an
        /// exception naming the unit code.
        /// </summary>
        private int getIdCodigoUMC(string umc, LoginInfo li)
        {
            CustomCodeBLL manager = new CustomCodeBLL(li);

            IList<CustomCode> codes = manager.SelectCustomCodeByCode(umc);

            if (codes.Count < 1)
            {
                throw new Exception(string.Format(Resources.SupplyTrack.UnitOfMeasureNotFound, umc));

            }

            return codes[0].IdCodigo;
        }

    }
}
