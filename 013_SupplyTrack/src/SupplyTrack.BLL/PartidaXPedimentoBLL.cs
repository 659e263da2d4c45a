/*
 * Turns the stored line items of a pedimento into pipe-delimited text segments, and passes most
 * other partida operations straight through to PartidaXPedimentoDAL. The 55x and C551 builders
 * each load their rows by prepedimento id, write one line per kept row with every field followed
 * by '|', and separate lines with newlines. They also report how many segments they wrote, or in
 * some cases fetched, through an out parameter. A tipoDocumento of 1 selects the numeric layout
 * (551, 553 and so on); any other value selects the T-prefixed layout, which adds patente and
 * aduana and repeats the segment name at the end of the line. GetDataForRegister551 nests the
 * child segments under their parent partida, and GetDataForRegister800 signs caller-supplied text
 * through CreateFirmaElectronicaPedimento and stores the result. The class declares no fields of
 * its own, and most methods create a fresh DAL object for each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer for partidas. The GenericBLL base is closed over PartidaXPedimento, its DAL
    /// and an int key, and provides the li login info. This class reads li for the company id in
    /// the signing lookup, and uses it to build a second instance inside GetDataForRegister551.
    /// </summary>
    public class PartidaXPedimentoBLL : GenericBLL<Objects.PartidaXPedimento, DAL.PartidaXPedimentoDAL, int, Objects.PartidaXPedimento>
    {
        /// <summary>
        /// Passes the login info to the base constructor; nothing else is set up here.
        /// </summary>
        public PartidaXPedimentoBLL(Objects.LoginInfo li)
            : base(li)
        {

        }

        /// <summary>
        /// Delegates the insert to a new DAL object and returns its int result unchanged; this
        /// layer adds no checks before or after the call.
        /// </summary>
        public int InsertPartidaXPedimentoWebServiceV2(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.InsertPartidaXPedimentoWebServiceV2(param);
        }

        /// <summary>
        /// Same pass-through shape as the insert above, using the DAL's new-row insert and
        /// returning the DAL's int as is.
        /// </summary>
        public int InsertPartidaXPedimentoNewRow(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.InsertPartidaXPedimentoNewRow(param);
        }

        /// <summary>
        /// Forwards the update and returns nothing, so any failure surfaces only as an exception
        /// from the DAL.
        /// </summary>
        public void UpdatePartidaXPedimentoWebServiceV2(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdatePartidaXPedimentoWebServiceV2(param);
        }

        /// <summary>
        /// Returns the DAL's int result directly; this layer does not map it to a bool or validate
        /// it.
        /// </summary>
        public int SelectExistsPartidaPedimentoWSV2(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.SelectExistsPartidaPedimentoWSV2(param);
        }

        /// <summary>
        /// Returns the partidas of one prepedimento. GetDataForRegister551 calls this first and
        /// aborts when the returned list is empty.
        /// </summary>
        public IList<Objects.PartidaXPedimento> SelectPartidasXPedimentobyIdPedimento(int idPrePedimento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectPartidasXPedimentobyIdPedimento(idPrePedimento);
        }

        /// <summary>
        /// Same lookup by prepedimento id, but the rows come back as ObjectWS items instead of
        /// PartidaXPedimento objects.
        /// </summary>
        public IList<Objects.ObjectWS> SelectPartidasbyIdPedimentoPartidas(int idPrePedimento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectPartidasbyIdPedimentoPartidas(idPrePedimento);
        }

        /// <summary>
        /// Returns the DAL's string unchanged; the BLL does not split or parse it.
        /// </summary>
        public string SelectFraccionesIdPartidas(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.SelectFraccionesIdPartidas(param);
        }

        /// <summary>
        /// Builds the full partida block: one 551 or T551 line per partida, each followed directly
        /// by its matching 553, 554, 556, 557 and 558 lines. A child is matched to its parent by
        /// comparing IdPartida, so a child row whose IdPartida matches no 551 row is never written.
        /// registriesQuantity is the number of 551 lines plus the number of child lines actually
        /// written.
        /// </summary>
        public string GetDataForRegister551(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            // Each of the six lists is loaded once and reused for every partida. Each child list
            // is scanned in full for every 551 row, so the work grows with the number of partidas
            // times the number of child rows.
            IList<Objects.Register551> listRegister551;
            IList<Objects.Register554> listRegister554;
            IList<Objects.Register553> listRegister553;
            IList<Objects.Register556> listRegister556;
            IList<Objects.Register557> listRegister557;
            IList<Objects.Register558> listRegister558;

            // One builder collects the whole block. Child segments are built in their own builders
            // and appended here as each one completes.
            StringBuilder strBuilder = new StringBuilder();

            // columnCounter counts the 551 lines written so far. It also serves as the "not the
            // first line" test that decides whether a newline goes before a 551 segment.
            int columnCounter = 0;
            // One counter per child segment type. Each counts only the lines written, not the rows
            // fetched, and all are added into registriesQuantity at the end.
            int register553Count = 0;
            int register554Count = 0;
            int register556Count = 0;
            int register557Count = 0;
            int register558Count = 0;

            // A second BLL instance sharing this.li is used only for the partida lookup below; its
            // list serves as an existence check and is not read further.
            PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(this.li);
            IList<Objects.PartidaXPedimento> lstPartidasXPedimentos = objPartidaXPedimentoBLL.SelectPartidasXPedimentobyIdPedimento(idPrepedimento);

            // Fails fast, before the six register queries run. A prepedimento with no partidas
            // throws with the NoItemsSaaim3Pedimento resource message, so no text is returned and
            // no further queries are made.
            if (lstPartidasXPedimentos.Count == 0)
            {
                throw new Exception(Resources.Errors.NoItemsSaaim3Pedimento);
            }

            // The order of these queries does not affect the output. The write order of child
            // segments is fixed by the loop sequence below: 553, 554, 556, 557, then 558.
            listRegister551 = objDAL.SelectRegister551(idPrepedimento);
            listRegister554 = objDAL.SelectRegister554(idPrepedimento);
            listRegister553 = objDAL.SelectRegister553(idPrepedimento);
            listRegister556 = objDAL.SelectRegister556(idPrepedimento);
            listRegister557 = objDAL.SelectRegister557(idPrepedimento);
            listRegister558 = objDAL.SelectRegister558(idPrepedimento);

            // Only the value 1 selects the numeric layout; 0, 2 or any other value falls through
            // to the T-prefixed layout in the else branch.
            if (tipoDocumento == 1)
            {
                foreach (Objects.Register551 obj551 in listRegister551)
                {
                    // The first 551 line gets no leading newline, so the text never starts with a
                    // blank line. Child segments always open with their own newline, which is why
                    // they can follow the 551 line directly.
                    if (columnCounter > 0)
                    {
                        strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 551
                    }

                    // A numeric 551 line has 26 fields, each ending in '|'. Optional fields below
                    // still write an empty field, so the positions stay fixed for every partida.
                    strBuilder.Append("551").Append("|"); //Nombre del segmento
                    // Fields trimmed directly must not be null, because Trim on a null string
                    // throws NullReferenceException and aborts the whole build. The optional
                    // fields further down are guarded with IsNullOrEmpty instead.
                    strBuilder.Append(obj551.NumeroPedimento.Trim()).Append("|");
                    strBuilder.Append(obj551.Fraccion.Trim()).Append("|");
                    // NumeroPartida is converted with ToString here, while the child rows carry it
                    // as text and trim it.
                    strBuilder.Append(obj551.NumeroPartida.ToString()).Append("|"); //Numero correlativo por cada fracción incluida
                    strBuilder.Append(obj551.Subdivision.Trim()).Append("|"); //Subdivisión de la fracción
                    // Single quotes, double quotes and asterisks are removed from the description,
                    // so Tubo "3" *nuevo* becomes Tubo 3 nuevo. A '|' in the text is kept and
                    // would read as a field separator.
                    strBuilder.Append(obj551.Descripcion.Trim().Replace("'", "").Replace("\"", "").Replace("*", "")).Append("|");
                    // In the numeric layout, ValorAduana and ValorComercial are written as they
                    // come from the row; the T layout rounds them to whole units.
                    strBuilder.Append(obj551.PrecioUnitario).Append("|");
                    strBuilder.Append(obj551.ValorAduana).Append("|");
                    strBuilder.Append(obj551.ValorComercial).Append("|");
                    strBuilder.Append(obj551.ValorUSD).Append("|");
                    strBuilder.Append(obj551.CantidadUMC).Append("|"); //Cantidad en Unidad Comercial
                    strBuilder.Append(obj551.UMC.Trim()).Append("|"); //Clave de la Unidad Comercial
                    strBuilder.Append(obj551.CantidadUMT).Append("|"); //Cantidad en Unidad de Medida de la Tarifa de la fracción arancelaria
                    strBuilder.Append(obj551.UMT.Trim()).Append("|"); //Clave de la unidad de la medida de la tarifa de la fracción

                    // An empty or null ValorAgregado still writes an empty field so the columns
                    // after it keep their positions; the T layout writes 0 in this case instead.
                    if (!string.IsNullOrEmpty(obj551.ValorAgregado))
                    {
                        strBuilder.Append(obj551.ValorAgregado.Trim()).Append("|"); //Importe del valor agregado
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    strBuilder.Append(obj551.Vinculacion.Trim()).Append("|"); //Vinculación
                    strBuilder.Append(obj551.MetodoValoracion.Trim()).Append("|"); //Valor para efectos de determinar la base del pago del impuesto general de importación o exportación.

                    // CodigoProducto is appended without Trim or a guard. StringBuilder.Append
                    // with a null string appends nothing, so a null value still yields an empty
                    // field.
                    strBuilder.Append(obj551.CodigoProducto).Append("|");

                    // Brand, Model and the four federal-entity fields follow the same pattern: the
                    // trimmed value when present, an empty field otherwise.
                    if (!string.IsNullOrEmpty(obj551.Brand))
                    {
                        strBuilder.Append(obj551.Brand.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.Model))
                    {
                        strBuilder.Append(obj551.Model.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    // The two country fields are trimmed without a guard, so each must hold a
                    // non-null string.
                    strBuilder.Append(obj551.PaisOrigenDestino.Trim()).Append("|"); //País de destino al que se exporta la partida
                    strBuilder.Append(obj551.PaisVendedorComprador.Trim()).Append("|"); //País al que se importa la partida o país del proveedor

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaOrigen))
                    {
                        strBuilder.Append(obj551.EntidadFederativaOrigen.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaDestino))
                    {
                        strBuilder.Append(obj551.EntidadFederativaDestino.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaComprador))
                    {
                        strBuilder.Append(obj551.EntidadFederativaComprador.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaVendedor))
                    {
                        strBuilder.Append(obj551.EntidadFederativaVendedor.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    // A 553 line is written only when IdPartida matches the current partida and
                    // Clave is non-empty; a matching row with an empty Clave is skipped and not
                    // counted.
                    foreach (Objects.Register553 obj553 in listRegister553)
                    {
                        Objects.Register553 registro553 = obj553;

                        if (registro553.IdPartida == obj551.IdPartida)
                        {
                            if (!string.IsNullOrEmpty(registro553.Clave))
                            {
                                // Each child segment starts with a newline inside its own builder,
                                // so it lands on a new line right after the 551 line or after the
                                // previous child.
                                StringBuilder sb = new StringBuilder();

                                sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 553
                                sb.Append("553").Append("|");
                                sb.Append(registro553.NumeroPedimento.Trim()).Append("|");
                                sb.Append(registro553.Fraccion.Trim()).Append("|");
                                // The child's NumeroPartida, NumeroPedimento and Fraccion are
                                // trimmed without guards, so they must be non-null for every
                                // matching row.
                                sb.Append(registro553.NumeroPartida.Trim()).Append("|");
                                sb.Append(registro553.Clave.Trim()).Append("|");
                                sb.Append(registro553.FirmaDescargo.Trim()).Append("|");
                                sb.Append(registro553.NumeroPermiso.Trim()).Append("|");
                                sb.Append(registro553.ValorComercialDolares).Append("|");
                                sb.Append(registro553.CantidadUMTUMC).Append("|");

                                // Counted only after the line is fully built, so a row skipped by
                                // the Clave test adds nothing to registriesQuantity.
                                register553Count++;

                                strBuilder.Append(sb);
                            }
                        }
                    }

                    // A 554 line needs a non-empty Identificador. All three complement fields are
                    // trimmed, so each must be non-null even when it carries no value.
                    foreach (Objects.Register554 obj554 in listRegister554)
                    {
                        Objects.Register554 registro554 = obj554;

                        if (registro554.IdPartida == obj551.IdPartida)
                        {
                            if (!string.IsNullOrEmpty(registro554.Identificador))
                            {
                                StringBuilder sb = new StringBuilder();

                                sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 554
                                sb.Append("554").Append("|");
                                sb.Append(registro554.NumeroPedimento.Trim()).Append("|");
                                sb.Append(registro554.Fraccion.Trim()).Append("|");
                                sb.Append(registro554.NumeroPartida.Trim()).Append("|");
                                sb.Append(registro554.Identificador.Trim()).Append("|");
                                sb.Append(registro554.Complemento1.Trim()).Append("|");
                                sb.Append(registro554.Complemento2.Trim()).Append("|");
                                sb.Append(registro554.Complemento3.Trim()).Append("|");

                                register554Count++;

                                strBuilder.Append(sb);
                            }
                        }
                    }

                    foreach (Objects.Register556 obj556 in listRegister556)
                    {
                        Objects.Register556 registro556 = obj556;

                        // In the numeric layout, a 556 line is written only when Tasa converts to
                        // an integer above 0. A rate that converts to 0 produces no line and no
                        // count.
                        if ((registro556.IdPartida == obj551.IdPartida) && (Convert.ToInt32(registro556.Tasa) > 0))
                        {
                            StringBuilder sb = new StringBuilder();

                            sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 556
                            sb.Append("556").Append("|");
                            sb.Append(registro556.NumeroPedimento.Trim()).Append("|");
                            sb.Append(registro556.Fraccion.Trim()).Append("|");
                            sb.Append(registro556.NumeroPartida.Trim()).Append("|");
                            sb.Append(registro556.ClaveContribucion.Trim()).Append("|");
                            // Tasa is appended as it is, without trimming, while TipoTasa next to
                            // it is trimmed.
                            sb.Append(registro556.Tasa).Append("|");
                            sb.Append(registro556.TipoTasa.Trim()).Append("|");

                            register556Count++;

                            strBuilder.Append(sb);
                        }
                    }

                    foreach (Objects.Register557 obj557 in listRegister557)
                    {
                        Objects.Register557 registro557 = obj557;

                        // A 557 line also needs Importe to convert to an integer above 0. Importe
                        // is a string, and Convert.ToInt32 accepts only integer text, so 150
                        // passes, 0 is skipped, and 150.75 throws FormatException and aborts the
                        // build.
                        if ((registro557.IdPartida == obj551.IdPartida) && (Convert.ToInt32(registro557.Importe) > 0))
                        {
                            StringBuilder sb = new StringBuilder();

                            sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 557
                            sb.Append("557").Append("|");
                            sb.Append(registro557.NumeroPedimento.Trim()).Append("|");
                            sb.Append(registro557.Fraccion.Trim()).Append("|");
                            sb.Append(registro557.NumeroPartida.Trim()).Append("|");
                            sb.Append(registro557.CodigoAduana.Trim()).Append("|");
                            sb.Append(registro557.FormaPago.Trim()).Append("|");
                            // Importe is written as its trimmed text, not as the converted
                            // integer, so whatever format the row holds is what appears in the
                            // field.
                            sb.Append(registro557.Importe.Trim()).Append("|");

                            register557Count++;

                            strBuilder.Append(sb);
                        }
                    }

                    foreach (Objects.Register558 obj558 in listRegister558)
                    {
                        Objects.Register558 registro558 = obj558;

                        // A 558 line needs non-empty Observaciones. Rows for the partida with
                        // empty observations are skipped and not counted.
                        if (registro558.IdPartida == obj551.IdPartida)
                        {
                            if (!string.IsNullOrEmpty(registro558.Observaciones))
                            {
                                StringBuilder sb = new StringBuilder();

                                sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 558
                                sb.Append("558").Append("|");
                                sb.Append(registro558.NumeroPedimento.Trim()).Append("|");
                                sb.Append(registro558.Fraccion.Trim()).Append("|");
                                sb.Append(registro558.NumeroPartida.Trim()).Append("|");
                                sb.Append(registro558.Secuencia.Trim()).Append("|");
                                // Observaciones loses quotes, asterisks, hyphens and underscores,
                                // so REF-12_A *urgente* becomes REF12A urgente.
                                sb.Append(registro558.Observaciones.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");

                                register558Count++;

                                strBuilder.Append(sb);
                            }
                        }
                    }

                    // Counts the 551 line just finished together with its children, so the next
                    // partida starts with a newline.
                    columnCounter++;
                }

                // Example: 3 partidas, 4 written 553 lines, 2 written 557 lines and no other
                // children give 3 + 4 + 0 + 0 + 2 + 0 = 9.
                registriesQuantity = columnCounter + register553Count + register554Count + register556Count + register557Count + register558Count;
            }
            else
            {
                // The T layout repeats the partida loop with patente and aduana added, rounds two
                // values, appends ValorAgregadoDLS and closes each line with the segment name,
                // giving 30 fields per T551 line.
                foreach (Objects.Register551 obj551 in listRegister551)
                {
                    if (columnCounter > 0)
                    {
                        strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 551
                    }

                    // Every T-layout segment in this class opens and closes with its own name.
                    // That is why each one below appends the name again as its last field.
                    strBuilder.Append("T551").Append("|"); //Nombre del segmento              
                    strBuilder.Append(obj551.NumeroPatente.Trim()).Append("|");
                    strBuilder.Append(obj551.NumeroPedimento.Trim()).Append("|");
                    strBuilder.Append(obj551.Aduana.Trim()).Append("|");
                    strBuilder.Append(obj551.Fraccion.Trim()).Append("|");
                    strBuilder.Append(obj551.NumeroPartida.ToString()).Append("|"); //Numero correlativo por cada fracción incluida
                    strBuilder.Append(obj551.Subdivision.Trim()).Append("|"); //Subdivisión de la fracción
                    strBuilder.Append(obj551.Descripcion.Trim().Replace("'", "").Replace("\"", "").Replace("*", "")).Append("|");
                    strBuilder.Append(obj551.PrecioUnitario).Append("|");
                    // Math.Round with 0 decimals uses banker's rounding by default: 1234.5 becomes
                    // 1234, 1235.5 becomes 1236 and 1234.6 becomes 1235. Convert.ToDecimal must be
                    // able to read the value, or it throws before anything is appended.
                    strBuilder.Append(Math.Round(Convert.ToDecimal(obj551.ValorAduana), 0)).Append("|");
                    strBuilder.Append(Math.Round(Convert.ToDecimal(obj551.ValorComercial), 0)).Append("|");
                    strBuilder.Append(obj551.ValorUSD).Append("|");
                    strBuilder.Append(obj551.CantidadUMC).Append("|"); //Cantidad en Unidad Comercial
                    strBuilder.Append(obj551.UMC.Trim()).Append("|"); //Clave de la Unidad Comercial
                    strBuilder.Append(obj551.CantidadUMT).Append("|"); //Cantidad en Unidad de Medida de la Tarifa de la fracción arancelaria
                    strBuilder.Append(obj551.UMT.Trim()).Append("|"); //Clave de la unidad de la medida de la tarifa de la fracción

                    if (!string.IsNullOrEmpty(obj551.ValorAgregado))
                    {
                        strBuilder.Append(obj551.ValorAgregado.Trim()).Append("|"); //Importe del valor agregado
                    }
                    else
                    {
                        // Here an empty or null ValorAgregado is written as 0 rather than as an
                        // empty field.
                        strBuilder.Append("0").Append("|");
                    }

                    strBuilder.Append(obj551.Vinculacion.Trim()).Append("|"); //Vinculación
                    strBuilder.Append(obj551.MetodoValoracion.Trim()).Append("|"); //Valor para efectos de determinar la base del pago del impuesto general de importación o exportación.

                    // In this layout CodigoProducto is guarded and trimmed like the other optional
                    // fields.
                    if (!string.IsNullOrEmpty(obj551.CodigoProducto))
                    {
                        strBuilder.Append(obj551.CodigoProducto.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.Brand))
                    {
                        strBuilder.Append(obj551.Brand.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.Model))
                    {
                        strBuilder.Append(obj551.Model.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    strBuilder.Append(obj551.PaisOrigenDestino.Trim()).Append("|"); //País de destino al que se exporta la partida
                    strBuilder.Append(obj551.PaisVendedorComprador.Trim()).Append("|"); //País al que se importa la partida o país del proveedor

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaOrigen))
                    {
                        strBuilder.Append(obj551.EntidadFederativaOrigen.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaDestino))
                    {
                        strBuilder.Append(obj551.EntidadFederativaDestino.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaComprador))
                    {
                        strBuilder.Append(obj551.EntidadFederativaComprador.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    if (!string.IsNullOrEmpty(obj551.EntidadFederativaVendedor))
                    {
                        strBuilder.Append(obj551.EntidadFederativaVendedor.Trim()).Append("|");
                    }
                    else
                    {
                        strBuilder.Append("").Append("|");
                    }

                    // ValorAgregadoDLS appears only in the T layout and has no guard; a null
                    // appends nothing and leaves an empty field.
                    strBuilder.Append(obj551.ValorAgregadoDLS).Append("|"); //Importe del valor agregado
                    strBuilder.Append("T551").Append("|"); //Nombre del segmento

                    // The child filters differ from the numeric branch. 553, 554 and 558 still
                    // require their key field, but 556 and 557 lines are written for every
                    // matching row whatever their Tasa or Importe.
                    foreach (Objects.Register553 obj553 in listRegister553)
                    {
                        Objects.Register553 registro553 = obj553;

                        if (registro553.IdPartida == obj551.IdPartida)
                        {
                            if (!string.IsNullOrEmpty(registro553.Clave))
                            {
                                StringBuilder sb = new StringBuilder();

                                sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 553
                                // T child segments carry no Fraccion field. They identify the
                                // partida by patente, pedimento, aduana and partida number.
                                sb.Append("T553").Append("|");
                                sb.Append(registro553.NumeroPatente.Trim()).Append("|");
                                sb.Append(registro553.NumeroPedimento.Trim()).Append("|");
                                sb.Append(registro553.Aduana.Trim()).Append("|");
                                sb.Append(registro553.NumeroPartida.Trim()).Append("|");
                                sb.Append(registro553.Clave.Trim()).Append("|");
                                sb.Append(registro553.FirmaDescargo.Trim()).Append("|");
                                sb.Append(registro553.NumeroPermiso.Trim()).Append("|");
                                sb.Append(registro553.ValorComercialDolares).Append("|");
                                sb.Append(registro553.CantidadUMTUMC).Append("|");
                                sb.Append("T553").Append("|"); //Nombre del segmento

                                register553Count++;

                                strBuilder.Append(sb);
                            }
                        }
                    }

                    foreach (Objects.Register554 obj554 in listRegister554)
                    {
                        Objects.Register554 registro554 = obj554;

                        if (registro554.IdPartida == obj551.IdPartida)
                        {
                            if (!string.IsNullOrEmpty(registro554.Identificador))
                            {
                                StringBuilder sb = new StringBuilder();

                                // The embedded T554 line carries all three complements, giving 10
                                // fields between its opening and closing names.
                                sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 554
                                sb.Append("T554").Append("|");
                                sb.Append(registro554.NumeroPatente.Trim()).Append("|");
                                sb.Append(registro554.NumeroPedimento.Trim()).Append("|");
                                sb.Append(registro554.Aduana.Trim()).Append("|");
                                sb.Append(registro554.NumeroPartida.Trim()).Append("|");
                                sb.Append(registro554.Identificador.Trim()).Append("|");
                                sb.Append(registro554.Complemento1.Trim()).Append("|");
                                sb.Append(registro554.Complemento2.Trim()).Append("|");
                                sb.Append(registro554.Complemento3.Trim()).Append("|");
                                sb.Append("T554").Append("|"); //Nombre del segmento

                                register554Count++;

                                strBuilder.Append(sb);
                            }
                        }
                    }

                    foreach (Objects.Register556 obj556 in listRegister556)
                    {
                        Objects.Register556 registro556 = obj556;

                        // No Tasa check here, so a row with a zero rate still yields a T556 line
                        // and is counted.
                        if (registro556.IdPartida == obj551.IdPartida)
                        {
                            StringBuilder sb = new StringBuilder();

                            sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 556
                            sb.Append("T556").Append("|");
                            sb.Append(registro556.NumeroPatente.Trim()).Append("|");
                            sb.Append(registro556.NumeroPedimento.Trim()).Append("|");
                            sb.Append(registro556.Aduana.Trim()).Append("|");
                            sb.Append(registro556.NumeroPartida.Trim()).Append("|");
                            sb.Append(registro556.ClaveContribucion.Trim()).Append("|");
                            sb.Append(registro556.Tasa).Append("|");
                            sb.Append(registro556.TipoTasa.Trim()).Append("|");
                            sb.Append("T556").Append("|"); //Nombre del segmento

                            register556Count++;

                            strBuilder.Append(sb);
                        }
                    }

                    foreach (Objects.Register557 obj557 in listRegister557)
                    {
                        Objects.Register557 registro557 = obj557;

                        if (registro557.IdPartida == obj551.IdPartida)
                        {
                            StringBuilder sb = new StringBuilder();

                            sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 557
                            // T557 adds Secuencia and Totalizada, which the numeric 557 line does
                            // not carry.
                            sb.Append("T557").Append("|");
                            sb.Append(registro557.NumeroPatente.Trim()).Append("|");
                            sb.Append(registro557.NumeroPedimento.Trim()).Append("|");
                            sb.Append(registro557.Aduana.Trim()).Append("|");
                            sb.Append(registro557.NumeroPartida.Trim()).Append("|");
                            sb.Append(registro557.Secuencia.Trim()).Append("|");
                            sb.Append(registro557.CodigoAduana.Trim()).Append("|");
                            sb.Append(registro557.FormaPago.Trim()).Append("|");
                            sb.Append(registro557.Importe.Trim()).Append("|");
                            // Totalizada is appended without Trim or a guard, so a null appends
                            // nothing and leaves an empty field.
                            sb.Append(registro557.Totalizada).Append("|");
                            sb.Append("T557").Append("|"); //Nombre del segmento

                            register557Count++;

                            strBuilder.Append(sb);
                        }
                    }

                    foreach (Objects.Register558 obj558 in listRegister558)
                    {
                        Objects.Register558 registro558 = obj558;

                        if (registro558.IdPartida == obj551.IdPartida)
                        {
                            if (!string.IsNullOrEmpty(registro558.Observaciones))
                            {
                                StringBuilder sb = new StringBuilder();

                                sb.AppendLine(); //Se agrega salto de linea al principio de cada segmento 558
                                // T558 has no Secuencia field, unlike the numeric 558 line; the
                                // observation text is cleaned the same way.
                                sb.Append("T558").Append("|");
                                sb.Append(registro558.NumeroPatente.Trim()).Append("|");
                                sb.Append(registro558.NumeroPedimento.Trim()).Append("|");
                                sb.Append(registro558.Aduana.Trim()).Append("|");
                                sb.Append(registro558.NumeroPartida.Trim()).Append("|");
                                sb.Append(registro558.Observaciones.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                                sb.Append("T558").Append("|"); //Nombre del segmento

                                register558Count++;

                                strBuilder.Append(sb);
                            }
                        }
                    }

                    columnCounter++;
                }

                // Same sum as the numeric branch, but 556 and 557 here count every matching row,
                // because this branch does not filter them.
                registriesQuantity = columnCounter + register553Count + register554Count + register556Count + register557Count + register558Count;
            }

            // No trailing newline is added, so a caller that appends another block after this one
            // needs its own line break.
            return strBuilder.ToString();
        }

        /// <summary>
        /// Writes every 553 row of the prepedimento that has a non-empty Clave as a separate line,
        /// outside any partida loop. It does not check that partidas exist, so a prepedimento with
        /// no rows returns an empty string and a count of 0.
        /// </summary>
        public string GetDataForRegister553(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            IList<Objects.Register553> listRegister553;
            StringBuilder strBuilder = new StringBuilder();
            int columnCounter = 0;

            listRegister553 = objDAL.SelectRegister553(idPrepedimento);

            if (tipoDocumento == 1)
            {
                foreach (Objects.Register553 obj553 in listRegister553)
                {
                    Objects.Register553 objReg553 = obj553;

                    if (!string.IsNullOrEmpty(objReg553.Clave))
                    {
                        // columnCounter counts only written lines, so skipped rows never trigger a
                        // newline. With rows A (empty Clave), B and C, the output is B's line, a
                        // newline, then C's line.
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 553
                        }

                        strBuilder.Append("553").Append("|");
                        strBuilder.Append(objReg553.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg553.Fraccion.Trim()).Append("|");
                        strBuilder.Append(objReg553.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg553.Clave.Trim()).Append("|");
                        strBuilder.Append(objReg553.FirmaDescargo.Trim()).Append("|");
                        strBuilder.Append(objReg553.NumeroPermiso.Trim()).Append("|");
                        strBuilder.Append(objReg553.ValorComercialDolares).Append("|");
                        strBuilder.Append(objReg553.CantidadUMTUMC).Append("|");

                        columnCounter++;
                    }
                }
            }
            else
            {
                foreach (Objects.Register553 obj553 in listRegister553)
                {
                    Objects.Register553 objReg553 = obj553;

                    if (!string.IsNullOrEmpty(objReg553.Clave))
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 553
                        }

                        strBuilder.Append("T553").Append("|");
                        strBuilder.Append(objReg553.NumeroPatente.Trim()).Append("|");
                        strBuilder.Append(objReg553.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg553.Aduana.Trim()).Append("|");
                        strBuilder.Append(objReg553.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg553.Clave.Trim()).Append("|");
                        strBuilder.Append(objReg553.FirmaDescargo.Trim()).Append("|");
                        strBuilder.Append(objReg553.NumeroPermiso.Trim()).Append("|");
                        strBuilder.Append(objReg553.ValorComercialDolares).Append("|");
                        strBuilder.Append(objReg553.CantidadUMTUMC).Append("|");
                        strBuilder.Append("T553").Append("|"); //Nombre del segmento

                        columnCounter++;
                    }
                }
            }

            // The count is the number of lines written, which excludes rows skipped for an empty
            // Clave.
            registriesQuantity = columnCounter;
            return strBuilder.ToString();
        }

        /// <summary>
        /// Writes each 554 row with a non-empty Identificador as a separate line, following the
        /// same newline and counting rules as GetDataForRegister553.
        /// </summary>
        public string GetDataForRegister554(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            IList<Objects.Register554> listRegister554;
            StringBuilder strBuilder = new StringBuilder();
            int columnCounter = 0;

            listRegister554 = objDAL.SelectRegister554(idPrepedimento);

            if (tipoDocumento == 1)
            {
                foreach (Objects.Register554 obj554 in listRegister554)
                {
                    Objects.Register554 objReg554 = obj554;

                    if (!string.IsNullOrEmpty(objReg554.Identificador))
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 554
                        }

                        strBuilder.Append("554").Append("|");
                        strBuilder.Append(objReg554.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg554.Fraccion.Trim()).Append("|");
                        strBuilder.Append(objReg554.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg554.Identificador.Trim()).Append("|");
                        strBuilder.Append(objReg554.Complemento1.Trim()).Append("|");
                        strBuilder.Append(objReg554.Complemento2.Trim()).Append("|");
                        strBuilder.Append(objReg554.Complemento3.Trim()).Append("|");

                        columnCounter++;
                    }
                }
            }
            else
            {
                foreach (Objects.Register554 obj554 in listRegister554)
                {
                    Objects.Register554 objReg554 = obj554;

                    if (!string.IsNullOrEmpty(objReg554.Identificador))
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 554
                        }

                        // This standalone T554 line carries Complemento1 and Complemento2 only.
                        // That makes 9 fields, against the 10 of the T554 built inside
                        // GetDataForRegister551.
                        strBuilder.Append("T554").Append("|");
                        strBuilder.Append(objReg554.NumeroPatente.Trim()).Append("|");
                        strBuilder.Append(objReg554.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg554.Aduana.Trim()).Append("|");
                        strBuilder.Append(objReg554.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg554.Identificador.Trim()).Append("|");
                        strBuilder.Append(objReg554.Complemento1.Trim()).Append("|");
                        strBuilder.Append(objReg554.Complemento2.Trim()).Append("|");
                        strBuilder.Append("T554").Append("|"); //Nombre del segmento

                        columnCounter++;
                    }
                }
            }

            // As in the 553 builder, the count equals the number of lines written.
            registriesQuantity = columnCounter;
            return strBuilder.ToString();
        }

        /// <summary>
        /// Writes 556 rate lines for the whole prepedimento. The numeric branch keeps only rows
        /// whose Tasa converts to an integer above 0; the T branch writes every row.
        /// </summary>
        public string GetDataForRegister556(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            IList<Objects.Register556> listRegister556;
            StringBuilder strBuilder = new StringBuilder();
            int columnCounter = 0;

            listRegister556 = objDAL.SelectRegister556(idPrepedimento);
            // The count is taken from the fetched rows before any filtering, so in the numeric
            // branch it can exceed the lines written: 3 rows, one with a zero Tasa, yield 2 lines
            // and a count of 3. In the T branch every row is written and the two agree.
            registriesQuantity = listRegister556.Count;

            if (tipoDocumento == 1)
            {
                foreach (Objects.Register556 obj556 in listRegister556)
                {
                    Objects.Register556 objReg556 = obj556;

                    if (Convert.ToInt32(objReg556.Tasa) > 0)
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 556
                        }

                        strBuilder.Append("556").Append("|");
                        strBuilder.Append(objReg556.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg556.Fraccion.Trim()).Append("|");
                        strBuilder.Append(objReg556.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg556.ClaveContribucion.Trim()).Append("|");
                        strBuilder.Append(objReg556.Tasa).Append("|");
                        // TipoTasa is appended untrimmed here, while the 556 line in
                        // GetDataForRegister551 and the T556 line below trim it.
                        strBuilder.Append(objReg556.TipoTasa).Append("|");

                        columnCounter++;
                    }
                }
            }
            else
            {
                // No filter in this branch, so columnCounter advances for every row and only the
                // first line lacks a leading newline.
                foreach (Objects.Register556 obj556 in listRegister556)
                {
                    Objects.Register556 objReg556 = obj556;

                    if (columnCounter > 0)
                    {
                        strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 556
                    }

                    strBuilder.Append("T556").Append("|");
                    strBuilder.Append(objReg556.NumeroPatente.Trim()).Append("|");
                    strBuilder.Append(objReg556.NumeroPedimento.Trim()).Append("|");
                    strBuilder.Append(objReg556.Aduana.Trim()).Append("|");
                    strBuilder.Append(objReg556.NumeroPartida.Trim()).Append("|");
                    strBuilder.Append(objReg556.ClaveContribucion.Trim()).Append("|");
                    strBuilder.Append(objReg556.Tasa).Append("|");
                    strBuilder.Append(objReg556.TipoTasa.Trim()).Append("|");
                    strBuilder.Append("T556").Append("|");

                    columnCounter++;
                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Writes 557 payment lines for the whole prepedimento. The numeric branch keeps only rows
        /// whose Importe text converts to an integer above 0; the T branch writes every row.
        /// </summary>
        public string GetDataForRegister557(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            IList<Objects.Register557> listRegister557;
            StringBuilder strBuilder = new StringBuilder();
            int columnCounter = 0;

            listRegister557 = objDAL.SelectRegister557(idPrepedimento);
            // As with 556, the count is the fetched row count, taken before the Importe filter of
            // the numeric branch.
            registriesQuantity = listRegister557.Count;

            if (tipoDocumento == 1)
            {
                foreach (Objects.Register557 obj557 in listRegister557)
                {
                    Objects.Register557 objReg557 = obj557;

                    // Importe must be integer text for this test; a value such as 99.50 makes
                    // Convert.ToInt32 throw FormatException and the method returns nothing.
                    if (Convert.ToInt32(objReg557.Importe) > 0)
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 557
                        }

                        strBuilder.Append("557").Append("|");
                        strBuilder.Append(objReg557.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg557.Fraccion.Trim()).Append("|");
                        strBuilder.Append(objReg557.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg557.CodigoAduana.Trim()).Append("|");
                        strBuilder.Append(objReg557.FormaPago.Trim()).Append("|");
                        strBuilder.Append(objReg557.Importe.Trim()).Append("|");

                        columnCounter++;
                    }
                }
            }
            else
            {
                // The T557 line includes Secuencia and Totalizada, matching the T557 written
                // inside GetDataForRegister551.
                foreach (Objects.Register557 obj557 in listRegister557)
                {
                    Objects.Register557 objReg557 = obj557;

                    if (columnCounter > 0)
                    {
                        strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 557
                    }

                    strBuilder.Append("T557").Append("|");
                    strBuilder.Append(objReg557.NumeroPatente.Trim()).Append("|");
                    strBuilder.Append(objReg557.NumeroPedimento.Trim()).Append("|");
                    strBuilder.Append(objReg557.Aduana.Trim()).Append("|");
                    strBuilder.Append(objReg557.NumeroPartida.Trim()).Append("|");
                    strBuilder.Append(objReg557.Secuencia.Trim()).Append("|");
                    strBuilder.Append(objReg557.CodigoAduana.Trim()).Append("|");
                    strBuilder.Append(objReg557.FormaPago.Trim()).Append("|");
                    strBuilder.Append(objReg557.Importe.Trim()).Append("|");
                    strBuilder.Append(objReg557.Totalizada).Append("|");
                    strBuilder.Append("T557").Append("|");

                    columnCounter++;
                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Writes each 558 row with non-empty Observaciones as a separate line; both layouts apply
        /// the same filter and the same character removal.
        /// </summary>
        public string GetDataForRegister558(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            IList<Objects.Register558> listRegister558;
            StringBuilder strBuilder = new StringBuilder();
            int columnCounter = 0;

            listRegister558 = objDAL.SelectRegister558(idPrepedimento);

            if (tipoDocumento == 1)
            {
                foreach (Objects.Register558 obj558 in listRegister558)
                {
                    Objects.Register558 objReg558 = obj558;

                    if (!string.IsNullOrEmpty(objReg558.Observaciones))
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 558
                        }

                        strBuilder.Append("558").Append("|");
                        strBuilder.Append(objReg558.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg558.Fraccion.Trim()).Append("|");
                        strBuilder.Append(objReg558.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg558.Secuencia.Trim()).Append("|");
                        // Removes quotes, asterisks, hyphens and underscores before writing; the
                        // numeric layout also carries Secuencia, which T558 omits.
                        strBuilder.Append(objReg558.Observaciones.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");

                        columnCounter++;
                    }
                }
            }
            else
            {
                foreach (Objects.Register558 obj558 in listRegister558)
                {
                    Objects.Register558 objReg558 = obj558;

                    if (!string.IsNullOrEmpty(objReg558.Observaciones))
                    {
                        if (columnCounter > 0)
                        {
                            strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento 558
                        }

                        strBuilder.Append("T558").Append("|");
                        strBuilder.Append(objReg558.NumeroPatente.Trim()).Append("|");
                        strBuilder.Append(objReg558.NumeroPedimento.Trim()).Append("|");
                        strBuilder.Append(objReg558.Aduana.Trim()).Append("|");
                        strBuilder.Append(objReg558.NumeroPartida.Trim()).Append("|");
                        strBuilder.Append(objReg558.Observaciones.Trim().Replace("'", "").Replace("\"", "").Replace("*", "").Replace("-", "").Replace("_", "")).Append("|");
                        strBuilder.Append("T558").Append("|");

                        columnCounter++;
                    }
                }
            }

            // The count equals the number of lines written, so rows with empty observations are
            // excluded.
            registriesQuantity = columnCounter;
            return strBuilder.ToString();
        }

        /// <summary>
        /// Builds the single closing 800 or T800 line. For tipo 1 it signs the text in
        /// CadenaOriginal, writes the signature and certificate serial into the line and stores
        /// both on the pedimento. For other types it copies FIEL and NoCertificado from the
        /// Register800 row and signs nothing.
        /// </summary>
        public string GetDataForRegister800(int idPrepedimento, int tipoDocumento, StringBuilder CadenaOriginal)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            Objects.Register800 register800 = new Objects.Register800();
            StringBuilder strBuilder = new StringBuilder();

            // The row is read before either branch. In the tipo 1 branch only NumeroPedimento,
            // Tipo, Patente and RFC are used from it.
            register800 = objDAL.SelectRegister800(idPrepedimento);

            if (tipoDocumento == 1)
            {
                strBuilder.Append("800").Append("|");
                strBuilder.Append(register800.NumeroPedimento.Trim()).Append("|");
                strBuilder.Append(register800.Tipo.Trim()).Append("|");

                string elecSignature = string.Empty;
                string serialNumber = string.Empty;

                // Signing happens before the signature fields are written. When Patente is empty,
                // the helper returns null for both outputs without an error, and the line then
                // ends with two empty fields.
                CreateFirmaElectronicaPedimento(register800.Patente, register800.RFC, out elecSignature, out serialNumber, idPrepedimento, CadenaOriginal);

                // A null or empty signature still writes an empty field, so the 800 line always
                // has five fields.
                if (!string.IsNullOrEmpty(elecSignature))
                {
                    strBuilder.Append(elecSignature.Trim()).Append("|"); //Firma del documento                
                }
                else
                {
                    strBuilder.Append("").Append("|"); //Firma del documento
                }

                if (!string.IsNullOrEmpty(serialNumber))
                {
                    strBuilder.Append(serialNumber.Trim()).Append("|"); //Número de serie del certificado
                }
                else
                {
                    strBuilder.Append("").Append("|");
                }

                // The signature and serial are sent to UpdateFielNoCertificado even when both are
                // null because no patente was given.
                DAL.PedimentoDAL objPedimentoDAL = new DAL.PedimentoDAL();
                Objects.Pedimento objPedimento = new Objects.Pedimento();

                objPedimento.FIEL = elecSignature;
                objPedimento.NoCertificado = serialNumber;
                objPedimento.IdPrepedimento = idPrepedimento;

                objPedimentoDAL.UpdateFielNoCertificado(objPedimento);
            }
            else
            {
                // T800 has seven fields: the opening name, patente, pedimento, aduana, signature,
                // serial and the closing name.
                strBuilder.Append("T800").Append("|");
                strBuilder.Append(register800.NumeroPatente.Trim()).Append("|");
                strBuilder.Append(register800.NumeroPedimento.Trim()).Append("|");
                strBuilder.Append(register800.Aduana.Trim()).Append("|");
                // FIEL and NoCertificado are trimmed, so both must be non-null in the Register800
                // row. This branch never calls the signing helper.
                strBuilder.Append(register800.FIEL.Trim()).Append("|"); //Firma del documento
                strBuilder.Append(register800.NoCertificado.Trim()).Append("|"); //Número de serie del certificado de la firma del documento electrónico
                strBuilder.Append("T800").Append("|");
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Catalogue lookup passed straight through; no filtering is done at this layer.
        /// </summary>
        public IList<Objects.ObjectWS> SelectTaxesNivelPartida()
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectTaxesNivelPartida();
        }

        public IList<Objects.ObjectWS> SelectTaxesNivelEncabezado()
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectTaxesNivelEncabezado();
        }

        public IList<Objects.ObjectWS> SelectPaymentForm()
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectPaymentForm();
        }

        /// <summary>
        /// Resolves an id from a payment form supplied as an ObjectWS, returning the DAL's int
        /// unchanged.
        /// </summary>
        public int SelectIdPaymentForm(Objects.ObjectWS paymentForm)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectIdPaymentForm(paymentForm);
        }

        public int SelectIdPais(int paymentForm)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectIdPais(paymentForm);
        }

        /// <summary>
        /// Deletes through the DAL using the ObjectWS passed in; this layer does not check that
        /// anything was deleted.
        /// </summary>
        public void DeleteContribucionesPorPartida(Objects.ObjectWS param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.DeleteContribucionesPorPartida(param);
        }

        public void DeleteDiferenciasContribucionesXPedimento(Objects.ObjectWS param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.DeleteDiferenciasContribucionesXPedimento(param);
        }

        /// <summary>
        /// Deletes by the single int passed in; the int is handed to the DAL as it is.
        /// </summary>
        public void DeletePartidasXPedimentosById(int param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.DeletePartidasXPedimentosById(param);
        }

        public IList<Objects.PartidaXPedimento> SelectPartidasXPedimentoByIdPedimentoDiferenteTL(int idPrePedimento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectPartidasXPedimentoByIdPedimentoDiferenteTL(idPrePedimento);
        }

        /// <summary>
        /// Signs CadenaOriginal with the first active FIEL record that matches the patente, this.li
        /// company and RFC, and returns the certificate serial number through an out parameter.
        /// Both outputs start as null and stay null when NumeroPatente is null or empty, which is
        /// not treated as an error.
        /// </summary>
        public void CreateFirmaElectronicaPedimento(string NumeroPatente, string RFC, out string firmaElectronica, out string numeroSerie,
            int IdPedimento, StringBuilder CadenaOriginal)
        {
            firmaElectronica = null;
            numeroSerie = null;

            try
            {
                // The Key object does the signing with the stored key file, key file name,
                // password and certificate; it is created before the patente check.
                Objects.Key clave = new Objects.Key();

                if (!string.IsNullOrEmpty(NumeroPatente))
                {
                    FielBLL objFielBLL = new FielBLL(this.li);
                    Objects.FIELFinder finder = new Objects.FIELFinder();

                    // Only active records are searched, and the company id comes from the login
                    // info, so the same patente and RFC can give different results for different
                    // companies.
                    finder.Active = true;
                    finder.NumeroPatente = NumeroPatente;
                    finder.IdCompany = this.li.IdCompany;
                    finder.RFC = RFC;

                    IList<Objects.FIEL> lstFiel = objFielBLL.SelectFielByNumPatente(finder);

                    if (lstFiel.Count > 0 && lstFiel != null)
                    {
                        // When several FIEL records match, only the first one returned is used.
                        Objects.FIEL objFiel = lstFiel[0];

                        // The whole CadenaOriginal text is signed at the moment of the call, so
                        // anything the caller appends to the builder afterwards is not covered by
                        // this signature.
                        firmaElectronica = clave.GenerarDigitalSingnatureNumeroSerie(CadenaOriginal.ToString(), objFiel.KeyFile, objFiel.KeyFileName,
                            objFiel.Password, objFiel.CertificateFile, out numeroSerie);
                    }

                    // Reached with a null signature both when no FIEL matched and when signing
                    // produced nothing; in either case a validation exception is raised.
                    if (string.IsNullOrEmpty(firmaElectronica))
                    {
                        throw new Exceptions.SupplyTrackValidationException(Resources.Errors.DigitalSignatureNotGenerate);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in the block, including the validation exception above, is replaced
                // by a plain Exception with the CannotCreateESignature message. The original
                // exception is not attached as an inner exception, so its type and message do not
                // reach the caller.
                throw new Exception(Resources.SupplyTrack.CannotCreateESignature);
            }
        }

        /// <summary>
        /// Writes every C551 row without filtering, one line each, framed with C551 at both ends.
        /// registriesQuantity equals the fetched row count and therefore the line count.
        /// </summary>
        public string GetDataForRegisterC551(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            IList<Objects.RegisterC551> listRegisterC551 = new List<Objects.RegisterC551>();

            StringBuilder strBuilder = new StringBuilder();
            int columnCounter = 0;

            // The DAL list is used as returned; its order sets the line order.
            listRegisterC551 = objDAL.SelectRegisterC551(idPrepedimento);
            registriesQuantity = listRegisterC551.Count;

            foreach (Objects.RegisterC551 obj in listRegisterC551)
            {
                if (columnCounter > 0)
                {
                    strBuilder.AppendLine(); //Se agrega salto de linea al principio de cada segmento C551
                }

                strBuilder.Append("C551").Append("|"); //Identificador del registro
                strBuilder.Append(obj.NumeroPatente.Trim()).Append("|");
                strBuilder.Append(obj.NumeroPedimento.Trim()).Append("|");
                strBuilder.Append(obj.Aduana.Trim()).Append("|");
                strBuilder.Append(obj.NumeroPartida.Trim()).Append("|");

                // An empty or null SecTemp writes an empty field, so the fields after it keep
                // their positions.
                if (!string.IsNullOrEmpty(obj.SecTemp))
                {
                    strBuilder.Append(obj.SecTemp.Trim()).Append("|");
                }
                else
                {
                    strBuilder.Append("").Append("|");
                }

                // The fields from ValorMercancia to ImporteMonedaOriginal are appended without
                // guards or trimming; a null appends nothing and leaves an empty field.
                strBuilder.Append(obj.ValorMercancia).Append("|");
                strBuilder.Append(obj.PesoKgArancel).Append("|");
                strBuilder.Append(obj.FactorArancelAzucar).Append("|");
                strBuilder.Append(obj.TasaPreferencial).Append("|");
                strBuilder.Append(obj.TipoArancel).Append("|");
                strBuilder.Append(obj.OmitirDTA).Append("|");
                strBuilder.Append(obj.TasaIGI).Append("|");
                strBuilder.Append(obj.ImporteMonedaOriginal).Append("|");
                // CVEMoneda is trimmed without a guard, so it must be non-null for every row.
                strBuilder.Append(obj.CVEMoneda.Trim()).Append("|");
                strBuilder.Append("C551").Append("|"); //Identificador del segmento

                columnCounter++;
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// The DAL takes an ObjectWS, so the partida id goes into ID and the contribution name into
        /// Value before the call.
        /// </summary>
        public int SelectImporteContribucionByIdPartida(int idPartida, string contribucion)
        {
            Objects.ObjectWS object_ = new Objects.ObjectWS();
            object_.ID = idPartida;
            object_.Value = contribucion;

            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectImporteContribucionByIdPartida(object_);
        }

        public IList<Objects.ObjectWS> SelectPaymentFormFromCodigos()
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.SelectPaymentFormFromCodigos();
        }

        public void UpdatePartidaXPedimentoFromGrid(Objects.PartidaXPedimento objPartidaXPedimento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            objDAL.UpdatePartidaXPedimentoFromGrid(objPartidaXPedimento);
        }

        /// <summary>
        /// Returns the DAL's bool for the given partida id with no extra logic.
        /// </summary>
        public bool IsEBIdentidierByIdPartida(int IdPartida)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.IsEBIdentidierByIdPartida(IdPartida);
        }

        public Objects.LinkInvoiceImportExport SelectDescripcionAndFraccion(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.SelectDescripcionAndFraccion(param);
        }

        /// <summary>
        /// Static, so it uses no login info. It sends one mass-load partida to the
        /// ST_AplicarPartidasDML stored procedure through DataSetHelper.ExecuteScalar on the
        /// configured connection string. Values passed through Convert.ToInt32 or Convert.ToDecimal
        /// must be convertible; otherwise the exception is thrown before the procedure is called.
        /// </summary>
        public static int AplicarPartidasDTML(Objects.DataMassLoading_Partidas Partidas)
        {
            // Thirty-one slots, indices 0 to 30. Slot 30 is filled only for long observations, so
            // otherwise the array passed to ExecuteScalar ends with a null entry.
            SqlParameter[] Parameters = new SqlParameter[31];

            Parameters[0] = new SqlParameter("@IdPrepedimento", Partidas.IdPrepedimento);
            Parameters[1] = new SqlParameter("@NumeroPartida", Convert.ToInt32(Partidas.NumeroPartida));
            Parameters[2] = new SqlParameter("@IdFraccion", Partidas.IdFraccion);
            Parameters[3] = new SqlParameter("@Descripcion", Partidas.Descripcion);
            Parameters[4] = new SqlParameter("@Subdivision", Convert.ToInt32(Partidas.Subdivision));
            Parameters[5] = new SqlParameter("@Vinculacion", Convert.ToInt32(Partidas.Vinculacion));
            Parameters[6] = new SqlParameter("@IdCatalogoMetVal", Partidas.IdCatalogoMetVal);
            Parameters[7] = new SqlParameter("@IdCatalogoUMC", Partidas.IdCatalogoUMC);
            Parameters[8] = new SqlParameter("@CantidadUMC", Convert.ToDecimal(Partidas.CantidadUMC));
            Parameters[9] = new SqlParameter("@IdCatalogoUMT", Partidas.IdCatalogoUMT);
            Parameters[10] = new SqlParameter("@CantidadUMT", Convert.ToDecimal(Partidas.CantidadUMT));
            Parameters[11] = new SqlParameter("@IdCatalogoPaisVC", Partidas.IdCatalogoPaisVC);
            Parameters[12] = new SqlParameter("@IdCatalogoPaisOD", Partidas.IdCatalogoPaisOD);
            // The single ValorUSDExpo_ValorAduanaImpo value feeds the @ValorAduana_USD parameter,
            // whatever the operation type.
            Parameters[13] = new SqlParameter("@ValorAduana_USD", Convert.ToDecimal(Partidas.ValorUSDExpo_ValorAduanaImpo));
            Parameters[14] = new SqlParameter("@ValorComercial", Convert.ToDecimal(Partidas.ValorComercial));
            Parameters[15] = new SqlParameter("@PrecioUnitario", Convert.ToDecimal(Partidas.PrecioUnitario));
            Parameters[16] = new SqlParameter("@ValorAgregado", Convert.ToDecimal(Partidas.ValorAgregado));
            Parameters[17] = new SqlParameter("@Identificador", Partidas.Identificador);
            Parameters[18] = new SqlParameter("@IdIdentificador", Partidas.IdIdentificador);

            // Tasa and Importe are sent as numbers only when IdCuotaContribucion is non-null.
            // Otherwise both parameters get a null value, even if Tasa or Importe hold data.
            if (Partidas.IdCuotaContribucion != null) { Parameters[19] = new SqlParameter("@Tasa", Convert.ToDecimal(Partidas.Tasa)); } else { Parameters[19] = new SqlParameter("@Tasa", null); }

            Parameters[20] = new SqlParameter("@IdCatalogoFormaPagoSugerida", Partidas.IdCatalogoFormaPagoSugerida);
            Parameters[21] = new SqlParameter("@IdCatalogoFormaPago", Partidas.IdCatalogoFormaPago);
            Parameters[22] = new SqlParameter("@Observaciones", Partidas.Observaciones);
            Parameters[23] = new SqlParameter("@Complemento1", Partidas.Complemento1);
            Parameters[24] = new SqlParameter("@Complemento2", Partidas.Complemento2);
            Parameters[25] = new SqlParameter("@Complemento3", Partidas.Complemento3);

            if (Partidas.IdCuotaContribucion != null) { Parameters[26] = new SqlParameter("@Importe", Convert.ToDecimal(Partidas.Importe)); } else { Parameters[26] = new SqlParameter("@Importe", null); }

            Parameters[27] = new SqlParameter("@IdCuotaContribucion", Partidas.IdCuotaContribucion);
            Parameters[28] = new SqlParameter("@TipoTasa", Partidas.TipoTasa);
            // The company id on the partida is sent as @IdEntidadOperacion.
            Parameters[29] = new SqlParameter("@IdEntidadOperacion", Partidas.IdCompany);

            // A 150-character Observaciones sets @DividirObs to 1. One of exactly 120 characters
            // does too, because the test is >= 120. A 119-character text or a null leaves slot 30
            // unset.
            if (Partidas.Observaciones != null)
            {
                // Limita a insertar máximo 120 caracteres en el campo de Observaciones de la partida
                if (Partidas.Observaciones.Length >= 120)
                    Parameters[30] = new SqlParameter("@DividirObs", 1);

            }

            // The scalar goes through Convert.ToInt16, so a result above 32767 or below -32768
            // throws OverflowException. A null reference converts to 0, while DBNull.Value throws
            // InvalidCastException.
            return Convert.ToInt16(Tools.DataSetHelper.ExecuteScalar(Tools.ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_AplicarPartidasDML", Parameters));
        }

        public Objects.PartidaXPedimento ValidarLigarDetallePedimentoFactura(SupplyTrack.Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.ValidarLigarDetallePedimentoFactura(param);
        }

        public void UpdateDesacriptionOfPartidaAndInvoiceDetail(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdateDesacriptionOfPartidaAndInvoiceDetail(param);
        }

        public void UpdateIdentificadorTasaSectorByIdPartida(Objects.PartidaXPedimento objPartidaXPedimento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            objDAL.UpdateIdentificadorTasaSectorByIdPartida(objPartidaXPedimento);
        }

        public void UpdateTasaDetallePedimento(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdateTasaDetallePedimento(param);
        }

        public void UpdateTasa(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdateTasa(param);
        }

        public void UpdateTasaTasasXPedimentoSAAIM3(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdateTasaTasasXPedimentoSAAIM3(param);
        }

        /// <summary>
        /// Returns the partida id the DAL finds for the given PartidaXPedimento, as an int.
        /// </summary>
        public int SelectIdPartidaFromDML(SupplyTrack.Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.SelectIdPartidaFromDML(param);
        }

        /// <summary>
        /// Internal, so only code in this assembly can run the quantity check; the bool comes
        /// straight from the DAL.
        /// </summary>
        internal bool ValidarCantidadesPartidasLigadas(int intIdPrepedimento)
        {
            DAL.PartidaXPedimentoDAL objDAL = new DAL.PartidaXPedimentoDAL();
            return objDAL.ValidarCantidadesPartidasLigadas(intIdPrepedimento);
        }

        /// <summary>
        /// Returns the DAL's bool unchanged; this layer does not act on the answer.
        /// </summary>
        public bool ExistTasaContribucionXPedimento(Objects.PartidaXPedimento obj)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            return objPartidaXPedimentoDAL.ExistTasaContribucionXPedimento(obj);
        }

        public void UpdateTasaXPedimentoSAAIM3(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdateTasaXPedimentoSAAIM3(param);
        }

        public void UpdateContribucionXPedimentoSAAIM3(Objects.PartidaXPedimento param)
        {
            DAL.PartidaXPedimentoDAL objPartidaXPedimentoDAL = new DAL.PartidaXPedimentoDAL();
            objPartidaXPedimentoDAL.UpdateContribucionXPedimentoSAAIM3(param);
        }
    }
}
