/*
 * Turns customs-filing rows fetched through PedimentoDAL into pipe-style text records, one record
 * type per method (505 to 702, plus the 801 closing record). It also downloads a file over FTP or
 * SFTP using connection values read from settings, and passes a few queries straight to the DAL.
 * Each list builder creates its own DAL, fetches rows for one prepedimento and writes one line per
 * row. Every field is followed by Constants.VerticalSeparator, and line breaks go only between
 * rows. Where there is a tipoDocumento argument, 1 picks the plain numeric layout and any other
 * value picks the "T"-prefixed layout, which adds patente and aduana fields and a closing tag. The
 * out count is the fetched row count in some methods and the number of lines actually written in
 * others, and the 801 record uses whatever totals the caller passes in.
 */
namespace SupplyTrack.BLL
{
    #region

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    using SupplyTrack.DAL;
    using SupplyTrack.Objects;

    #endregion

    /// <summary>
    /// This is the BLL partial class for the Pedimento class.
    /// </summary>
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {
        #region Methods

        #region Custom Methods

        /// <summary>
        /// Builds the 505 lines for one prepedimento. The DAL query is filtered by both the
        /// prepedimento id and the Espejo value. Every row is written, so the out count always
        /// equals the number of rows fetched.
        /// </summary>
        public string GetDataForRegister505(int idPrepedimento, out int registriesQuantity, int tipoDocumento, int Espejo)
        {
            PedimentoDAL pedimentoDAl = new PedimentoDAL();

            IList<Register505> lstRegister505;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            // The DAL query for 505 takes a Pedimento as its filter rather than a bare id, so both
            // values ride on this otherwise empty object.
            Pedimento obj = new Pedimento();
            obj.IdPrepedimento = idPrepedimento;
            obj.Espejo505 = Espejo;


            lstRegister505 = pedimentoDAl.GetDataForRegister505(obj);
            // The count is taken before formatting, so it includes every row returned; none are
            // skipped below.
            registriesQuantity = lstRegister505.Count;

            // Only the value 1 selects the plain "505" layout; 0, 2 or any other number falls
            // through to the "T505" layout.
            if (tipoDocumento == 1)
            {
                foreach (Register505 objRegister505 in lstRegister505)
                {
                    // The newline goes before every row except the first, so the result has no
                    // trailing line break and an empty list yields an empty string.
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    // Each field, including the last one, is followed by the separator, so a line
                    // ends with a separator rather than a bare value.
                    sb.Append("505").Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    // In the plain layout the invoice date is written exactly as the DAL returned
                    // it; only the T layout reorders it.
                    sb.Append(objRegister505.FechaFactura).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.NumeroFactura.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.TerminoFacturacion.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.MonedaFacturacion.Trim()).Append(Constants.VerticalSeparator);
                    // ValorDolar and Total go through StringBuilder's default formatting here, so
                    // the number of decimals depends on the value, unlike the fixed two decimals
                    // in the T layout.
                    sb.Append(objRegister505.ValorDolar).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.Total).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.Pais.Trim()).Append(Constants.VerticalSeparator);

                    // EntidadFederativa is the one field in this layout allowed to be null or
                    // empty and is written as an empty field in that case. Every other string
                    // field here is trimmed directly and must be non-null.
                    sb.Append(string.IsNullOrEmpty(objRegister505.EntidadFederativa) ? "" : objRegister505.EntidadFederativa.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.RFC.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.RazonSocial.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.Calle.Trim()).Append(Constants.VerticalSeparator);
                    
                    sb.Append(objRegister505.IntNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.ExtNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.CP.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister505.Ciudad.Trim()).Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            else
            {
                // T505 layout: the count variable again only controls the line breaks; the out
                // count was already set from the list size.
                foreach (Register505 objTRegister505 in lstRegister505)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    // Reorders an eight-character date from day-month-year to year-month-day by
                    // slicing fixed positions. For example "ABCDEFGH" becomes "EFGH" + "CD" + "AB"
                    // = "EFGHCDAB". A value shorter than eight characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    string FechaFactura = objTRegister505.FechaFactura.Substring(4, 4) + objTRegister505.FechaFactura.Substring(2, 2) + objTRegister505.FechaFactura.Substring(0, 2);
                    
                    sb.Append("T505").Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    // RFC is written here after Aduana and written again further down before
                    // RazonSocial, so this layout carries the same value in two positions.
                    sb.Append(objTRegister505.RFC.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.NumFactura_fAA.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(FechaFactura).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.TerminoFacturacion.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.MonedaFacturacion.Trim()).Append(Constants.VerticalSeparator);
                    // The "0.00" format fixes exactly two decimals, so 12.5 is written as "12.50"
                    // and 3 as "3.00". The decimal mark follows the current culture.
                    sb.Append(objTRegister505.ValorDolar.ToString("0.00")).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.Total.ToString("0.00")).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.Pais.Trim()).Append(Constants.VerticalSeparator);

                    // Unlike the plain layout, EntidadFederativa is trimmed without a null check
                    // here.
                    sb.Append(objTRegister505.EntidadFederativa.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.RFC.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.RazonSocial.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.Calle.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.IntNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.ExtNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.CP.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.Ciudad.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.Neighborhood.Trim()).Append(Constants.VerticalSeparator);

                    // Vinculacion, FactorMoneda, IncrementablesINCOTERM and NoIncrementables are
                    // appended as they are, without trimming or a fixed format.
                    sb.Append(objTRegister505.Vinculacion).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.FactorMoneda).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.IncrementablesINCOTERM).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.COVE.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister505.NoIncrementables).Append(Constants.VerticalSeparator);
                    // A missing or whitespace-only CFDI still produces an empty field, so every
                    // T505 line has the same number of separators.
                    if (!string.IsNullOrWhiteSpace(objTRegister505.CFDI))
                    {
                        sb.Append(objTRegister505.CFDI.Trim()).Append(Constants.VerticalSeparator);
                    }
                    else
                    {
                        sb.Append("").Append(Constants.VerticalSeparator);
                    }
                    // The T layout repeats its record tag as a final field, so each T505 line
                    // starts and ends with "T505" followed by a separator.
                    sb.Append("T505").Append(Constants.VerticalSeparator);
                    count++;
                    
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the 506 date lines. Every fetched row is written, and the out count is the list
        /// size.
        /// </summary>
        public string GetDataForRegister506(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register506> lstRegister506;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister506 = objPedimentoDAL.GetDataForRegister506(idPrepedimento);
            registriesQuantity = lstRegister506.Count;

            if (tipoDocumento == 1)
            {
                foreach (Register506 objRegister506 in lstRegister506)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("506").Append(Constants.VerticalSeparator);
                    sb.Append(objRegister506.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister506.TipoFecha).Append(Constants.VerticalSeparator);
                    // The plain layout writes Fecha unchanged; the T layout below reorders it.
                    sb.Append(objRegister506.Fecha).Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            else
            {
                foreach (Register506 objTRegister506 in lstRegister506)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }
                    // Same fixed-position reordering as the 505 invoice date: positions 4 to 7,
                    // then 2 to 3, then 0 to 1. Fecha must be at least eight characters long.
                    string FormateadaFecha = objTRegister506.Fecha.Substring(4, 4) + objTRegister506.Fecha.Substring(2, 2) + objTRegister506.Fecha.Substring(0, 2);
                    sb.Append("T506").Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister506.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister506.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister506.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister506.TipoFecha).Append(Constants.VerticalSeparator);
                    sb.Append(FormateadaFecha).Append(Constants.VerticalSeparator);
                    sb.Append("T506").Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the 507 identifier lines. Rows whose Identificador is null or empty are skipped,
        /// so the out count is the number of lines written, not the number of rows fetched.
        /// </summary>
        public string GetDataForRegister507(int idPrepedimento, out int intRegistriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register507> lstRegister507;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister507 = objPedimentoDAL.GetDataForRegister507(idPrepedimento);

            if (tipoDocumento == 1)
            {
                foreach (Register507 objRegister507 in lstRegister507)
                {
                    // Skipped rows do not advance count, so the newline test below still puts
                    // breaks only between written lines and leaves no blank lines.
                    if (!string.IsNullOrEmpty(objRegister507.Identificador))
                    {
                        if (count > 0)
                        {
                            sb.AppendLine();
                        }

                        sb.Append("507").Append(Constants.VerticalSeparator);
                        sb.Append(objRegister507.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister507.Identificador.Trim()).Append(Constants.VerticalSeparator);
                        // The three complement fields are trimmed directly, so each must be
                        // non-null for any row that has an Identificador.
                        sb.Append(objRegister507.Complemento1.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister507.Complemento2.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister507.Complemento3.Trim()).Append(Constants.VerticalSeparator);
                        count++;
                    }
                }
            }
            else
            {
                foreach (Register507 objTRegister507 in lstRegister507)
                {
                    if (!string.IsNullOrEmpty(objTRegister507.Identificador))
                    {
                        if (count > 0)
                        {
                            sb.AppendLine();
                        }

                        sb.Append("T507").Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.Aduana.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.Identificador.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.Complemento1.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.Complemento2.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister507.Complemento3.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append("T507").Append(Constants.VerticalSeparator);
                        count++;
                    }
                }
            }

            // Assigned after both loops, so it reflects the lines written in whichever layout ran.
            intRegistriesQuantity = count;
            return sb.ToString();
        }

        /// <summary>
        /// Builds the 509 rate lines. Every row is written, and the out count is the list size.
        /// </summary>
        public string GetDataForRegister509(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register509> lstRegister509;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister509 = objPedimentoDAL.GetDataForRegister509(idPrepedimento);
            registriesQuantity = lstRegister509.Count;

            if (tipoDocumento == 1)
            {
                foreach (Register509 objRegister509 in lstRegister509)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("509").Append(Constants.VerticalSeparator);
                    sb.Append(objRegister509.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    // CodigoAduana, Tasa and TipoTasa are appended without trimming or formatting,
                    // in both layouts.
                    sb.Append(objRegister509.CodigoAduana).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister509.Tasa).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister509.TipoTasa).Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            else
            {
                foreach (Register509 objTRegister509 in lstRegister509)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("T509").Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister509.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister509.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister509.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister509.CodigoAduana).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister509.Tasa).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister509.TipoTasa).Append(Constants.VerticalSeparator);
                    sb.Append("T509").Append(Constants.VerticalSeparator);
                    count++;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the 510 payment lines. Only rows with a positive Importe are written, and the out
        /// count is the number written.
        /// </summary>
        public string GetDataForRegister510(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register510> lstRegister510;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister510 = objPedimentoDAL.GetDataForRegister510(idPrepedimento);

            if (tipoDocumento == 1)
            {
                foreach (Register510 objRegister510 in lstRegister510)
                {
                    // Rows with an Importe of zero or less produce no line at all and are not
                    // counted.
                    if (objRegister510.Importe > 0)
                    {
                        if (count > 0)
                        {
                            sb.AppendLine();
                        }

                        sb.Append("510").Append(Constants.VerticalSeparator);
                        sb.Append(objRegister510.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister510.CodigoAduana).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister510.FormaPago).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister510.Importe).Append(Constants.VerticalSeparator);
                        count++;
                    }
                }
            }
            else
            {
                foreach (Register510 objTRegister510 in lstRegister510)
                {
                    if (objTRegister510.Importe > 0)
                    {
                        if (count > 0)
                        {
                            sb.AppendLine();
                        }

                        sb.Append("T510").Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister510.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister510.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister510.Aduana.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister510.CodigoAduana).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister510.FormaPago).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister510.Importe).Append(Constants.VerticalSeparator);
                        // Only the T layout carries SecContribucion, placed after Importe and
                        // before the closing tag.
                        sb.Append(objTRegister510.SecContribucion).Append(Constants.VerticalSeparator);
                        sb.Append("T510").Append(Constants.VerticalSeparator);
                        count++;
                    }
                }
            }
            // For example, if three rows are fetched and one has Importe 0, the out count is 2 and
            // the string holds two lines.
            registriesQuantity = count;
            return sb.ToString();
        }

        /// <summary>
        /// Builds the 511 observation lines. It first pads the observation text of every row except
        /// the last to 120 characters by inserting spaces inside the text. Then it writes one line
        /// per row whose text is non-empty and returns the number of lines written.
        /// </summary>
        public string GetDataForRegister511(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register511> lstRegister511;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister511 = objPedimentoDAL.GetDataForRegister511(idPrepedimento);

            // The padding pass runs only for a non-null, non-empty list, and it changes the
            // Observaciones values of the fetched objects in place.
            if (lstRegister511 != null && lstRegister511.Count > 0)
            {
                // The loop bound Count - 1 leaves out the last entry, which is only trimmed below
                // and never padded. A list of one entry is therefore never padded.
                for (int i = 0; i < lstRegister511.Count - 1; i++)
                {
                    lstRegister511[i].Observaciones = lstRegister511[i].Observaciones.Trim();
                    // Padding inserts spaces at the first space in the text, so the filler sits
                    // inside the text. For example "AB CD" (length 5) gets 115 more spaces at
                    // index 2, giving "AB" followed by 116 spaces and then "CD", for a length of
                    // exactly 120. Text already 120 characters or longer is left as it is.
                    if (lstRegister511[i].Observaciones.Length < 120)
                    {
                        int index = lstRegister511[i].Observaciones.IndexOf(' ');
                        if (index < 0)
                        {
                            // With no space in the text, the filler goes after the first
                            // character. "ABC" becomes "A", then 117 spaces, then "BC". A non-last
                            // entry that trims to empty has length 0, so Insert at index 1 throws
                            // ArgumentOutOfRangeException.
                            index = 1;
                        }

                        while (lstRegister511[i].Observaciones.Length < 120)
                        {
                            lstRegister511[i].Observaciones = lstRegister511[i].Observaciones.Insert(index, " ");
                        }
                    }
                }

                // The last observation is trimmed but never padded, so it keeps its natural
                // length.
                lstRegister511.Last().Observaciones = lstRegister511.Last().Observaciones.Trim();
            }

            if (tipoDocumento == 1)
            {
                foreach (Register511 objRegister511 in lstRegister511)
                {
                    // An empty observation, which can only be the last one since earlier entries
                    // were padded, produces no line and is not counted.
                    if (!string.IsNullOrEmpty(objRegister511.Observaciones))
                    {
                        if (count > 0)
                        {
                            sb.AppendLine();
                        }

                        sb.Append("511").Append(Constants.VerticalSeparator);
                        sb.Append(objRegister511.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objRegister511.Secuencia).Append(Constants.VerticalSeparator);
                        // The final Trim removes only outer spaces. Padding inside the text
                        // survives, except that a one-character text padded after its only
                        // character loses all its filler. The five Replace calls then strip quote,
                        // double quote, asterisk, hyphen and underscore characters after padding,
                        // so a padded line can end up shorter than 120 characters.
                        sb.Append(objRegister511.Observaciones.Trim().Replace("'", string.Empty).Replace("\"", string.Empty).Replace("*", string.Empty).Replace("-", string.Empty).Replace("_", string.Empty)).Append(Constants.VerticalSeparator);
                        count++;
                    }
                }
            }
            else
            {
                foreach (Register511 objTRegister511 in lstRegister511)
                {
                    if (!string.IsNullOrEmpty(objTRegister511.Observaciones))
                    {
                        if (count > 0)
                        {
                            sb.AppendLine();
                        }

                        sb.Append("T511").Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister511.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister511.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                        sb.Append(objTRegister511.Aduana.Trim()).Append(Constants.VerticalSeparator);
                        // The T layout applies the same trim and character stripping to the
                        // observation text as the plain layout.
                        sb.Append(objTRegister511.Observaciones.Trim().Replace("'", string.Empty).Replace("\"", string.Empty).Replace("*", string.Empty).Replace("-", string.Empty).Replace("_", string.Empty)).Append(Constants.VerticalSeparator);
                        sb.Append("T511").Append(Constants.VerticalSeparator);
                        count++;
                    }
                }
            }
            // The count of written lines, so empty observations are not included.
            registriesQuantity = count;
            return sb.ToString();
        }

        /// <summary>
        /// Builds the 512 lines in the plain layout only; the T512 form comes from
        /// GetDataForRegister512Traffic. Every row is written, and the out count is the list size.
        /// </summary>
        public string GetDataForRegister512(int idPrepedimento, out int registriesQuantity)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register512> lstRegister512;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister512 = objPedimentoDAL.GetDataForRegister512(idPrepedimento);
            registriesQuantity = lstRegister512.Count;

            string UM;
            PedimentoBLL objPedimentoBLL;
            string clavePedimento;

            foreach (Register512 objRegister512 in lstRegister512)
            {
                UM = "";
                if (count > 0)
                {
                    sb.AppendLine();
                }

                sb.Append("512").Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPatenteOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPedimentoOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.AduanaOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.ClavePedimento.Trim()).Append(Constants.VerticalSeparator);
                // FechaPago is written as returned; only the Traffic variant reorders it.
                sb.Append(objRegister512.FechaPago).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.Fraccion.Trim()).Append(Constants.VerticalSeparator);
                // A present original unit of measure is written trimmed. When it is missing, the
                // field comes from a lookup of the pedimento key instead.
                if (!string.IsNullOrEmpty(objRegister512.UnidadMedidaOrginal))
                {
                    sb.Append(objRegister512.UnidadMedidaOrginal.Trim()).Append(Constants.VerticalSeparator);
                }
                else
                {
                    // A new PedimentoBLL is built and queried for every row that lacks a unit, so
                    // the key lookup runs once per such row, not once per call. It is passed
                    // idPrepedimento as the pedimento id.
                    objPedimentoBLL = new PedimentoBLL(li);
                    
                    clavePedimento = objPedimentoBLL.SelectClavePedimentoByIdPedimento(idPrepedimento);

                    // When the key is "CT" the unit field is left empty; any other key, including
                    // a null result, writes "0".
                    if (clavePedimento == "CT")
                    {
                        sb.Append("").Append(Constants.VerticalSeparator);
                    }
                    else
                    {
                        sb.Append("0").Append(Constants.VerticalSeparator);
                    }
                }
                // A CantidadDescargada with no value still writes an empty field, so the field
                // count stays fixed.
                if (objRegister512.CantidadDescargada.HasValue)
                {
                    sb.Append(objRegister512.CantidadDescargada).Append(Constants.VerticalSeparator);
                }
                else
                {
                    sb.Append("").Append(Constants.VerticalSeparator);
                }
                count++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the T512 lines from a separate DAL query. Every row is written, and the out count
        /// is the list size.
        /// </summary>
        public string GetDataForRegister512Traffic(int idPrepedimento, out int registriesQuantity)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register512> lstRegister512;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister512 = objPedimentoDAL.GetDataForRegister512Traffic(idPrepedimento);
            registriesQuantity = lstRegister512.Count;
            string FormateadaFecha;

            foreach (Register512 objRegister512 in lstRegister512)
            {
                if (count > 0)
                {
                    sb.AppendLine();
                }

                // Reorders FechaPago with the same fixed-position slicing as the other T layouts,
                // so it needs at least eight characters.
                FormateadaFecha = objRegister512.FechaPago.Substring(4, 4) + objRegister512.FechaPago.Substring(2, 2) + objRegister512.FechaPago.Substring(0, 2);
                sb.Append("T512").Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.Aduana.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPatenteOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroPedimentoOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.AduanaOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.ClavePedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(FormateadaFecha).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.Fraccion.Trim()).Append(Constants.VerticalSeparator);
                // Here the unit of measure is trimmed directly, with none of the "CT"/"0" fallback
                // the plain 512 layout uses.
                sb.Append(objRegister512.UnidadMedidaOrginal.Trim()).Append(Constants.VerticalSeparator);
                // CantidadDescargada is appended directly. If it has no value,
                // StringBuilder.Append with a null object adds nothing, which leaves an empty
                // field before the separator.
                sb.Append(objRegister512.CantidadDescargada).Append(Constants.VerticalSeparator);
                sb.Append(objRegister512.NumeroFactura.Trim()).Append(Constants.VerticalSeparator);
                sb.Append("T512").Append(Constants.VerticalSeparator);
                count++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the 516 seal lines in a single layout. Only rows with a non-blank Seal are
        /// written, and the out count is the number written.
        /// </summary>
        public string GetDataForRegister516(int idPrepedimento, out int registriesQuantity)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register516> lstRegister516;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister516 = objPedimentoDAL.GetDataForRegister516(idPrepedimento);

            foreach (Register516 objRegister516 in lstRegister516)
            {
                // Seal is trimmed before the emptiness test, so a seal made only of spaces also
                // skips the row. A null Seal makes Trim throw.
                if (!string.IsNullOrEmpty(objRegister516.Seal.Trim()))
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("516").Append(Constants.VerticalSeparator);
                    sb.Append(objRegister516.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    // The transport identifier gets the same character stripping as the 511
                    // observation text: quote, double quote, asterisk, hyphen and underscore.
                    sb.Append(objRegister516.IdentificadorTransporte.Trim().Replace("'", string.Empty).Replace("\"", string.Empty).Replace("*", string.Empty).Replace("-", string.Empty).Replace("_", string.Empty)).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister516.Seal.Trim()).Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            registriesQuantity = count;
            return sb.ToString();
        }

        /// <summary>
        /// Builds the 520 recipient lines. Every row is written, and the out count is the list
        /// size.
        /// </summary>
        public string GetDataForRegister520(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register520> lstRegister520;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister520 = objPedimentoDAL.GetDataForRegister520(idPrepedimento);
            registriesQuantity = lstRegister520.Count;

            if (tipoDocumento == 1)
            {
                foreach (Register520 objRegister520 in lstRegister520)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("520").Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.RFC.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.RazonSocial.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.Calle.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.IntNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.ExtNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.CP.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.Ciudad.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister520.Pais.Trim()).Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            else
            {
                foreach (Register520 objTRegister520 in lstRegister520)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }
                    sb.Append("T520").Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.RFC.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.RazonSocial.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.Calle.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.IntNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.ExtNumber.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.CP.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.Ciudad.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.Pais.Trim()).Append(Constants.VerticalSeparator);
                    // Only the T layout adds IDDestinatario and CVECliente, placed after Pais.
                    sb.Append(objTRegister520.IDDestinatario.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister520.CVECliente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append("T520").Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the single 601 header record with no line break and no count. Nothing is returned
        /// for a record that fails validation; the call throws instead.
        /// </summary>
        public string GetDataForRegister601(int idPrepedimento, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            Register601 obj = new Register601();
            StringBuilder sb = new StringBuilder();

            // The DAL result replaces the empty Register601 created above, so every field written
            // below comes from the query.
            obj = objPedimentoDAL.GetDataForRegister601(idPrepedimento);
            string message = "";
            // ValidateRegister601 decides whether any text is produced and fills message with the
            // reason when it is not.
            bool blnIsRegister601Valid = ValidateRegister601(obj, out message);
            if(blnIsRegister601Valid)
            {
                if (tipoDocumento == 1)
                {
                    // The plain 601 layout ends with RFCAgenteAduanal and has no closing tag.
                    sb.Append("601").Append(Constants.VerticalSeparator);
                    sb.Append(obj.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.ClavePedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.TipoOperacion.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.CurpImportadorExportador.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.RFCImportadorExportador.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.CurpAgenteAduanal.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.Destino.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.RFCAgenteAduanal.Trim()).Append(Constants.VerticalSeparator);
                }
                else
                {
                    // The T601 layout leaves out RFCAgenteAduanal and adds the opening signature,
                    // opening date, origin plant and destination country before the closing tag.
                    sb.Append("T601").Append(Constants.VerticalSeparator);
                    sb.Append(obj.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.ClavePedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.TipoOperacion.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.CurpImportadorExportador.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.RFCImportadorExportador.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.CurpAgenteAduanal.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.Destino.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.FirmaApertura.Trim()).Append(Constants.VerticalSeparator);
                    // FechaApertura is written as returned, without the reordering other T-layout
                    // dates get.
                    sb.Append(obj.FechaApertura).Append(Constants.VerticalSeparator);
                    sb.Append(obj.PlantaOrigen.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(obj.CVEPaisDestino.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append("T601").Append(Constants.VerticalSeparator);
                }
            }
            else
            {
                // The validation message becomes the text of a plain Exception, so callers get the
                // reason through ex.Message.
                throw new Exception(message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the single 701 record with no line break and no count. It does no validation and
        /// trims each string field directly.
        /// </summary>
        public string GetDataForRegister701(int idPrepedimento, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            Register701 obj = new Register701();
            StringBuilder sb = new StringBuilder();

            obj = objPedimentoDAL.GetDataForRegister701(idPrepedimento);

            if (tipoDocumento == 1)
            {
                sb.Append("701").Append(Constants.VerticalSeparator);

                sb.Append(obj.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.Aduana.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.ClavePedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.FechaPago).Append(Constants.VerticalSeparator);
                sb.Append(obj.NumeroPedimentoOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.PatenteAduanalOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.AduanaSeccionOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.ClaveDocumentoOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.FechaOperacionOriginal).Append(Constants.VerticalSeparator);
            }
            else
            {
                // Both dates are reordered by the fixed-position slicing used elsewhere, so each
                // must be at least eight characters long. In the plain layout they are written
                // unchanged.
                string FechaFormateada = obj.FechaPago.Substring(4, 4) + obj.FechaPago.Substring(2, 2) + obj.FechaPago.Substring(0, 2);
                string FechaOperacionOriginalFormateada = obj.FechaOperacionOriginal.Substring(4, 4) + obj.FechaOperacionOriginal.Substring(2, 2) + obj.FechaOperacionOriginal.Substring(0, 2);
                sb.Append("T701").Append(Constants.VerticalSeparator);
                sb.Append(obj.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.Aduana.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.ClavePedimento.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(FechaFormateada).Append(Constants.VerticalSeparator);
                sb.Append(obj.NumeroPedimentoOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.PatenteAduanalOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.AduanaSeccionOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.ClaveDocumentoOriginal.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(FechaOperacionOriginalFormateada).Append(Constants.VerticalSeparator);
                // The two payment amounts are appended with default formatting, and the
                // authorization, adjudicable and rectification-reason fields that follow are
                // trimmed.
                sb.Append(obj.PagoEfectivo).Append(Constants.VerticalSeparator);
                sb.Append(obj.PagoNoEfectivo).Append(Constants.VerticalSeparator);
                sb.Append(obj.Autorizacion.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.Adjudicable.Trim()).Append(Constants.VerticalSeparator);
                sb.Append(obj.MotivoRectificacion.Trim()).Append(Constants.VerticalSeparator);
                sb.Append("T701").Append(Constants.VerticalSeparator);
            }


            return sb.ToString();
        }

        /// <summary>
        /// Builds the 702 lines. Every row is written, and the out count is the list size.
        /// </summary>
        public string GetDataForRegister702(int idPrepedimento, out int registriesQuantity, int tipoDocumento)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();

            IList<Register702> lstRegister702;
            StringBuilder sb = new StringBuilder();
            int count = 0;

            lstRegister702 = objPedimentoDAL.GetDataForRegister702(idPrepedimento);
            registriesQuantity = lstRegister702.Count;

            if (tipoDocumento == 1)
            {
                foreach (Register702 objRegister702 in lstRegister702)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("702").Append(Constants.VerticalSeparator);
                    sb.Append(objRegister702.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister702.CodigoAduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objRegister702.CodigoFormaPago.Trim()).Append(Constants.VerticalSeparator);
                    // Importe is trimmed, so it arrives as text and is written without numeric
                    // formatting.
                    sb.Append(objRegister702.Importe.Trim()).Append(Constants.VerticalSeparator);
                    count++;
                }
            }
            else
            {
                foreach (Register702 objTRegister702 in lstRegister702)
                {
                    if (count > 0)
                    {
                        sb.AppendLine();
                    }

                    sb.Append("T702").Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister702.NumeroPatente.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister702.NumeroPedimento.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister702.Aduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister702.CodigoAduana.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister702.CodigoFormaPago.Trim()).Append(Constants.VerticalSeparator);
                    sb.Append(objTRegister702.Importe.Trim()).Append(Constants.VerticalSeparator);
                    // Only the T layout carries SecContribucion, placed after Importe.
                    sb.Append(objTRegister702.SecContribucion).Append(Constants.VerticalSeparator);
                    sb.Append("T702").Append(Constants.VerticalSeparator);
                    count++;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds the closing 801 record from values the caller supplies: the file name, the
        /// pedimento count and a registry total. Nothing is computed here, so the caller must sum
        /// the counts from the other builders before calling.
        /// </summary>
        public string GetDataForRegister801(int idPrepedimento, string strFileName, int PedimentoCount, int registriesQuantity, string PrevalidatorCode)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("801").Append(Constants.VerticalSeparator);
            sb.Append(strFileName.Trim()).Append(Constants.VerticalSeparator);
            sb.Append(PedimentoCount.ToString()).Append(Constants.VerticalSeparator);
            sb.Append(registriesQuantity).Append(Constants.VerticalSeparator);
            sb.Append(PrevalidatorCode).Append(Constants.VerticalSeparator);
            return sb.ToString();
        }

        /// <summary>
        /// Downloads a file through FTPClass and returns its stream. The protocol, base URL, user
        /// and password all come from settings, with a new SettingsBLL created for each read.
        /// </summary>
        public Stream DownloadFileFromFTP(string fileNameToDownload, string fileRoute = "")
        {
            SettingsBLL objSettingsBLL = new SettingsBLL(li);
            Settings objSetting = new Settings();
            // A true value for this setting selects SFTP; false keeps the FTP default set on the
            // next line.
            objSetting = objSettingsBLL.SelectColumnValueFromSettinsByColumnNameBool("SFTPValidatorDownload_UseFTP");
            ProtocoloToUse protocoloToUse = ProtocoloToUse.FTP;
            if (objSetting.BoolResult)
            {
                protocoloToUse = ProtocoloToUse.SFTP;
            }

            string path;
            // Only a non-empty fileRoute that matches the FolderPaymentFile setting uses the
            // upload URL with fileRoute added to its end. Any other route, including the default
            // empty string, uses the download URL and ignores fileRoute.
            if (fileRoute != string.Empty && fileRoute == (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FolderPaymentFile")).StringResult)
            {
                path = (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Upload")).StringResult + fileRoute;
            }
            else
            {
                path = (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPValidatorURL_Download")).StringResult;
            }
            // The user and password for the connection are read from their own settings at call
            // time, after the URL has been chosen.
            FTPClass fTPClass = new FTPClass(path,
                (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPUser_Prevalidator")).StringResult,
                (new SettingsBLL(li).SelectColumnValueFromSettinsByColumnNameString("FTPPassword_Prevalidator")).StringResult,
                protocoloToUse);
            return fTPClass.DownloadFile(fileNameToDownload);
        }
        #endregion

        /// <summary>
        /// Returns the web-service list of full pedimento numbers for the company taken from
        /// li.IdCompany.
        /// </summary>
        public IList<ObjectWS> SelectNumeroPedimentoCompletoWS()
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            // Unlike the other DAL calls in this class, this one gives the DAL the shared mapper
            // before querying, which is why the catch block below can roll back through it.
            objPedimentoDAL.Map = mapper;

            PedimentoFinder objFilter = new PedimentoFinder();
            objFilter.IdCompania = li.IdCompany;

            try
            {
                return objPedimentoDAL.SelectNumeroPedimentoCompletoWS(objFilter);
            }
            catch (Exception ex)
            {
                // A failure rolls back the mapper's transaction only if a session was started, and
                // then rethrows the same exception object to the caller.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }

        #region Custom Methods

        /// <summary>
        /// Forwards the finder to the DAL and returns its result unchanged.
        /// </summary>
        public PedimentoFinder SelectPedimentoRevisarRectificacionBLL(PedimentoFinder objPedimentoFinder)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectPedimentoRevisarRectificacionDAL(objPedimentoFinder);
        }

        /// <summary>
        /// Método que nos ayuda a verificar si el pedimento es pedimento y no rectificaion, y que tenga almenos una partida, 
        /// regreasán un true o false.
        /// </summary>
        /// <param name="idPrepedimento">Recibirá el número del Id del prepedimento</param>
        /// <returns>Regresará un bool para avisarnos si es pedimento y tienen partidas (True) o (False)</returns>
        public bool IsPedimentoYTienePartidasBLL(int idPrepedimento)
        {
            bool blnIsPedimentoYTienePartidas = false;
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            int resultadoQuery = objPedimentoDAL.IsPedimentoYTienePartidasDAL(idPrepedimento);
            // Any nonzero result, negative values included, counts as true; only exactly 0 gives
            // false.
            if (resultadoQuery != 0)
            {
                blnIsPedimentoYTienePartidas = true;
            }
            return blnIsPedimentoYTienePartidas;
        }

        /// <summary>
        /// Este método bll realizar una búsqueda del número de pedimento by IdFactura & idDetalleFactura
        /// </summary>
        /// <param name="idFactura">Parámetro que recibira el IdFactura</param>
        /// <returns></returns>
        public IList<Pedimento> SelectPedimentoByIdFacturaIdDetalleFactura(int idFactura)
        {
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            // Passes the invoice id straight to the DAL; no detail-line id is taken or sent.
            return objPedimentoDAL.SelectPedimentoByIdFacturaIdDetalleFactura(idFactura);
        }

        /// <summary>
        /// Realiza una consulta para obtener las claves de pedimento del catálogo 12.
        /// </summary>
        /// <param name="finder">Paramatro para filtros de la consulta</param>
        /// <returns>Catalogo de clave de pedimento</returns>
        public IList<ClavePedimento> SelectClavesPedimento(ClavePedimento finder)
        {
            // Forwards the filter to the DAL and returns the catalog list unchanged.
            PedimentoDAL objPedimentoDAL = new PedimentoDAL();
            return objPedimentoDAL.SelectClavesPedimento(finder);
        }
        #endregion
        #endregion
    }
}
