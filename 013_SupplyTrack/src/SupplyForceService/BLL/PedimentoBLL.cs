/*
 * Business-layer operations for pedimentos and prepedimentos; most methods create a fresh
 * PedimentoDAL on each call and pass their arguments straight to it. GetDataForRegisterT505 turns
 * invoice rows into a pipe-delimited text block, one line per invoice. AplicarPrepedimentoDTML is
 * static: it maps a Pedimento onto 113 stored procedure parameters on a caller-supplied connection
 * string and writes the scalar result to the action log. AgregarIdentificadorRecintoFiscalizado
 * keeps the "CR" identifier rows of a prepedimento in step with its recinto fiscalizado through
 * the settings, identifier, recinto and remesa BLLs. The two report methods return DataSets from
 * stored procedures on ApplicationSettings.ConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SupplyTrack.Objects;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Services;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using Brimelor.Workbench.IBatisNet.DataMapper;
using Brimelor.DataMapperManager;
using SupplyTrack.DataSources;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.BLL
{
    /// <summary>Clase que representa el <see cref="PedimentoBLL"/>.</summary>
    /// <remarks>
    /// SIGNIFICADO: Clase que contiene los métodos necesarios para emplear la logica de negocio de los elementos de tipo PedimentoBLL.
    /// </remarks>
    public partial class PedimentoBLL : GenericBLL<Pedimento, PedimentoDAL, int, PedimentoFinder>
    {

        #region T505

        //metodo para obtener la información del reporte de facturas.
        //motivo: registro 505 del ezpediment
        public string GetDataForRegisterT505(Int32 idPrepedimento, out int registriesQuantity)
        {
            // Builds the T505 text by reading the invoice rows from the DAL and writing one
            // pipe-delimited line per row. The line count is also returned through
            // registriesQuantity. Every text field except CFDI is trimmed without a null check, so
            // those fields must be non-null or the loop throws a NullReferenceException.
            PedimentoDAL pDal = new PedimentoDAL();
            IList<Register505> lstFacturas;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(); //cadena con el contenido del archivo
            int newLine = 0;

            // The DAL query gives the rows in their output order; this method neither sorts nor
            // filters them.
            lstFacturas = pDal.GetDataForRegisterT505(idPrepedimento);
            // The count is taken from the list before any line is written, so it always equals the
            // number of lines produced. An empty list gives 0 and an empty string.
            registriesQuantity = lstFacturas.Count;

            foreach (Register505 factura in lstFacturas)
            {
                // The line break goes before every line except the first, so the text has no
                // trailing newline; a caller that joins several blocks must add its own separator.
                if (newLine > 0) //validacion de salto de linea
                    sb.AppendLine();

                // Reorders the characters of FechaFactura: positions 4–7 come first, then 2–3,
                // then 0–1, so "AABBCCCC" becomes "CCCCBBAA". The value needs at least 8
                // characters or Substring throws ArgumentOutOfRangeException.
                String fechaFactura = factura.FechaFactura.Substring(4, 4) + factura.FechaFactura.Substring(2, 2) + factura.FechaFactura.Substring(0, 2);

                // Each field is followed by "|", so a line has the shape T505|field|…|field|T505|
                // with the tag at both ends and a trailing separator.
                sb.Append("T505").Append("|");
                sb.Append(factura.NumeroPatente.Trim()).Append("|");
                sb.Append(factura.NumeroPedimento.Trim()).Append("|");
                sb.Append(factura.Aduana.Trim()).Append("|");
                sb.Append(factura.RFC.Trim()).Append("|");
                sb.Append(factura.NumFactura_fAA.Trim()).Append("|");
                sb.Append(fechaFactura).Append("|");
                sb.Append(factura.TerminoFacturacion.Trim()).Append("|");
                sb.Append(factura.MonedaFacturacion.Trim()).Append("|");

                // Both amounts use the "0.00" custom format: always two decimals, no thousands
                // separator, and the decimal symbol of the current culture.
                sb.Append(factura.ValorDolar.ToString("0.00")).Append("|"); //valor en dólares
                sb.Append(factura.Total.ToString("0.00")).Append("|");

                sb.Append(factura.Pais.Trim()).Append("|");
                sb.Append(factura.EntidadFederativa.Trim()).Append("|");
                // RFC fills this position and also the earlier one after Aduana, so both fields
                // carry the same trimmed value.
                sb.Append(factura.RFC.Trim()).Append("|");

                sb.Append(factura.RazonSocial.Trim()).Append("|");
                sb.Append(factura.Calle.Trim()).Append("|");
                sb.Append(factura.IntNumber.Trim()).Append("|");
                sb.Append(factura.ExtNumber.Trim()).Append("|");
                sb.Append(factura.CP.Trim()).Append("|");
                sb.Append(factura.Ciudad.Trim()).Append("|");

                sb.Append(factura.Neighborhood.Trim()).Append("|");

                // Vinculacion, FactorMoneda, IncrementablesINCOTERM and NoIncrementables are
                // appended with their default ToString, without trimming or a fixed format.
                sb.Append(factura.Vinculacion).Append("|");
                sb.Append(factura.FactorMoneda).Append("|");
                sb.Append(factura.IncrementablesINCOTERM).Append("|");
                sb.Append(factura.COVE.Trim()).Append("|");
                sb.Append(factura.NoIncrementables).Append("|");

                // A null, empty or whitespace-only CFDI still writes its separator, so the line
                // keeps the same number of fields either way.
                if (!string.IsNullOrWhiteSpace(factura.CFDI))
                    sb.Append(factura.CFDI.Trim()).Append("|");
                else
                    sb.Append("").Append("|");

                // The closing tag repeats the opening one and carries its own separator after it.
                sb.Append("T505").Append("|");

                newLine++;
            }

            return sb.ToString();
        }

        #endregion

        /// <summary>Este metodo elimina la información agregada al Catalogo Dinamico 
        /// obtenida del Detallado de Pedimentos del Sattum.</summary>
        /// <param name="IdDataMassLoading_PrepedimentoHeader">Llave primaria del campo IdDataMassLoading_PrepedimentoHeader tipo int.</param>
        public void DeleteDataMassLoading_PrepedimentoHeader(int IdDataMassLoading_PrepedimentoHeader)
        {
            // Passes the key to the DAL as given; this method checks nothing.
            PedimentoDAL dal = new PedimentoDAL();
            dal.DeleteDataMassLoading_PrepedimentoHeader(IdDataMassLoading_PrepedimentoHeader);
        }

        /// <summary>
        /// Obtiene el resumen del prepedimento de un proceso en específico.
        /// </summary>
        /// <param name="objDML"></param>
        /// <returns></returns>
        public IList<DataMassLoading_PrepedimentoHeader> SelectDMLPrepedimentoHeaderByIdProcessingFile(DataMassLoading_PrepedimentoHeader objDML)
        {
            // The header object is handed to the DAL unchanged and acts as the filter; the DAL
            // decides which of its fields it reads.
            PedimentoDAL dal = new PedimentoDAL();

            return dal.SelectDMLPrepedimentoHeaderByIdProcessingFile(objDML);
        }

        /// <summary>
        /// Obtiene el Resumen del Prepedimento por Id del archivo de proceso
        /// </summary>
        /// <param name="obj">Define un objeto DataMassLoading_PrepedimentoHeader con el IdProcessingFile a buscar</param>
        /// <returns>El resumen encontrado, o null si el IdProcessingFile es negativo.</returns>
        public DataMassLoading_PrepedimentoHeader SelectDataMassLoading_PrepedimentoHeader(DataMassLoading_PrepedimentoHeader obj)
        {
            PedimentoDAL dal = new PedimentoDAL();
            // Zero passes the check and only negative ids skip the DAL and return null. A null obj
            // throws before the check.
            if (obj.IdProcessingFile > -1)
                return obj = dal.SelectDataMassLoading_PrepedimentoHeader(obj);
            else
                return null;
        }

        /// <summary>
        /// Actualiza el Resumen del Prepedimento
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateDataMassLoading_PrepedimentoHeader(DataMassLoading_PrepedimentoHeader obj)
        {
            PedimentoDAL dal = new PedimentoDAL();
            // A null header is ignored silently rather than raising an error, so callers get no
            // sign that nothing was updated.
            if (obj != null)
            {
                dal.UpdateDataMassLoading_PrepedimentoHeader(obj);
            }
        }

        /// <summary>
        /// Metodo para obtener la key del tipo de clave de pedimento a partir del código.
        /// </summary>
        /// <param name="code">clave de pedimento.</param>
        /// <returns>Id de la clave.</returns>
        public int SelectClavePedimentobyCode(String code)
        {
            // Returns whatever id the DAL gives for the code; this layer defines no value for an
            // unknown code.
            PedimentoDAL dal = new PedimentoDAL();
            return dal.SelectClavePedimentobyCode(code);
        }

        /// <summary>
        /// Obtiene el ID del Pedimento Retificado mediante sus Datos
        /// </summary>
        /// <param name="NumeroPedimentoOriginal"></param>
        /// <param name="PatenteAduanalOriginal"></param>
        /// <param name="AduanaSeccionOriginal"></param>
        /// <param name="ClaveDocumentoOriginal"></param>
        /// <returns></returns>
        public int SelectIdPedimentoRetificado(string NumeroPedimentoOriginal, string PatenteAduanalOriginal, string AduanaSeccionOriginal, string ClaveDocumentoOriginal)
        {
            // Packs the four identifying fields of the original pedimento into a new Pedimento so
            // the DAL lookup receives one object; every other field keeps its default.
            Pedimento Pedimento = new Pedimento();

            Pedimento.NumeroPedimentoOriginal = NumeroPedimentoOriginal;
            Pedimento.PatenteAduanalOriginal = PatenteAduanalOriginal;
            Pedimento.AduanaSeccionOriginal = AduanaSeccionOriginal;
            Pedimento.ClaveDocumentoOriginal = ClaveDocumentoOriginal;
            PedimentoDAL dal = new PedimentoDAL();
            return dal.SelectIdPedimentoRetificado(Pedimento);
        }


        /// <summary>
        /// Metodo de Obtiene el Total de Incrementables mediante un Prepedimento
        /// </summary>
        /// <param name="IdPrepedimento">int que contienee el Key del Prepedimento</param>
        /// <returns></returns>
        public Pedimento CalcularIncrementablesXPedimento(int IdPrepedimento)
        {
            PedimentoDAL dal = new PedimentoDAL();
            Pedimento obj = new Pedimento();

            obj.IdPrepedimento = IdPrepedimento;
            // IdEntidadOperacion is taken from li's IdCompany, not from the caller, so the totals
            // are always scoped to that company.
            obj.IdEntidadOperacion = li.IdCompany;

            return dal.CalcularIncrementablesXPedimento(obj);
        }

        /// <summary>
        /// Indica si existe el pedimento indicado.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int ExistPedimentoDTML(Pedimento obj)
        {
            // Returns the DAL's integer directly; this layer adds no meaning to it.
            PedimentoDAL dal = new PedimentoDAL();
            return dal.ExistPedimentoDTML(obj);
        }

        /// <summary>
        /// Actualiza la información de la firma del pago.
        /// </summary>
        /// <param name="param"></param>
        public void ActualizarFirmaPago(Pedimento param)
        {
            // Passes the pedimento straight to the DAL; this layer checks none of its fields.
            PedimentoDAL obj = new PedimentoDAL();
            obj.ActualizarFirmaPago(param);
        }

        /// <summary>
        /// Obtiene el Id del prepedimento y su estatus por número de pedimento, patente y aduana sección.
        /// </summary>
        /// <param name="Obj_DataMassLoading_Partidas">Define los datos del pedimento a buscar</param>
        /// <returns>Regresa el id del prepedimento y su estatus</returns> 
        public string SelectIdPrepedimentoAndStatusByNumeroPedimento_Patente_AduanaSeccion(DataMassLoading_Partidas Obj_DataMassLoading_Partidas)
        {
            // The id and the status come back together in a single string from the DAL; this
            // method does not split it.
            return new PedimentoDAL().SelectIdPrepedimentoAndStatusByNumeroPedimento_Patente_AduanaSeccion(Obj_DataMassLoading_Partidas);
        }

        /// <summary>
        /// Función que crea un prepedimento desde un registro de prepedimento.
        /// </summary>
        /// <param name="cNet">Cadena de conexión.</param>
        /// <param name="Pedimento">Objeto pedimento con los datos a insertar.</param>
        /// <returns></returns>
        public static int AplicarPrepedimentoDTML(String cNet, Pedimento Pedimento)
        {
            // The array size must match the highest index used (0–112); adding a parameter means
            // enlarging the array, or the new assignment throws IndexOutOfRangeException, while
            // any slot left unassigned stays null.
            SqlParameter[] param = new SqlParameter[113];

            param[0] = new SqlParameter("@idPrepedimento", Pedimento.IdPrepedimento);
            param[1] = new SqlParameter("@tipoOperacion", Pedimento.TipoOperacion);
            param[2] = new SqlParameter("@referencia", Pedimento.Referencia);
            param[3] = new SqlParameter("@idEntidadOperacion", Pedimento.IdEntidadOperacion);
            param[4] = new SqlParameter("@idEntidadDespacho", Pedimento.IdEntidadDespacho);
            param[5] = new SqlParameter("@idUbicacion", Pedimento.IdUbicacion);
            param[6] = new SqlParameter("@tipoCambio", Pedimento.TipoCambio);
            param[7] = new SqlParameter("@activo", Pedimento.activo);
            param[8] = new SqlParameter("@numeroPedimento", Pedimento.NumeroPedimento);
            param[9] = new SqlParameter("@idClavePedimento", Pedimento.IdClavePedimento);
            // The ids handled this way are sent only when positive. Zero or a negative value
            // becomes a parameter whose Value is null instead of the number.
            if (Pedimento.IdRegimen > 0)
            {
                param[10] = new SqlParameter("@idRegimen", Pedimento.IdRegimen);
            }
            else
            {
                param[10] = new SqlParameter("@idRegimen", null);
            }
            param[11] = new SqlParameter("@idPatente", Pedimento.IdPatente);
            param[12] = new SqlParameter("@idAduanaDespacho", Pedimento.IdAduanaDespacho);
            // FechaPago goes through Convert.ToDateTime and is sent as a "dd/MM/yyyy" string
            // rather than as a DateTime. Unlike the later dates, it has no DateTime.MinValue
            // check.
            param[13] = new SqlParameter("@fechaPago", Convert.ToDateTime(Pedimento.FechaPago).ToString("dd/MM/yyyy"));
            param[14] = new SqlParameter("@IdUbicacionPedimento", Pedimento.IdUbicacionPedimento);
            param[15] = new SqlParameter("@DateExtraction", Pedimento.ExtractionDate);
            param[16] = new SqlParameter("@multiLocation", Pedimento.Multiubicacion);
            param[17] = new SqlParameter("@idDestinoOrigen", Pedimento.IdDestinoOrigen);
            if (Pedimento.IdTransporteEntrada > 0)
            {
                param[18] = new SqlParameter("@idTransporteEntrada", Pedimento.IdTransporteEntrada);
            }
            else
            {
                param[18] = new SqlParameter("@idTransporteEntrada", null);
            }
            if (Pedimento.IdTransporteArribo > 0)
            {
                param[19] = new SqlParameter("@idTransporteArribo", Pedimento.IdTransporteArribo);
            }
            else
            {
                param[19] = new SqlParameter("@idTransporteArribo", null);
            }
            if (Pedimento.IdTransporteSalida > 0)
            {
                param[20] = new SqlParameter("@idTransporteSalida", Pedimento.IdTransporteSalida);
            }
            else
            {
                param[20] = new SqlParameter("@idTransporteSalida", null);
            }
            param[21] = new SqlParameter("@idAduana", Pedimento.IdAduana);
            // A date equal to DateTime.MinValue is treated as unset and sent as a null Value; any
            // later date is formatted "dd/MM/yyyy". The same rule applies to FechaVencimiento and
            // FechaPagoRectificacion.
            if (Pedimento.FechaPresentacion > DateTime.MinValue)
            {
                param[22] = new SqlParameter("@fechaPresentacion", Convert.ToDateTime(Pedimento.FechaPresentacion).ToString("dd/MM/yyyy"));
            }
            else
            {
                param[22] = new SqlParameter("@fechaPresentacion", null);
            }
            param[23] = new SqlParameter("@pesoBruto", Pedimento.PesoBruto);
            param[24] = new SqlParameter("@valorUSD", Pedimento.ValorUSD);
            if (Pedimento.FechaVencimiento > DateTime.MinValue)
            {
                param[25] = new SqlParameter("@fechaVencimiento", Convert.ToDateTime(Pedimento.FechaVencimiento).ToString("dd/MM/yyyy"));
            }
            else
            {
                param[25] = new SqlParameter("@fechaVencimiento", null);
            }
            param[26] = new SqlParameter("@Observaciones", Pedimento.Observaciones);
            param[27] = new SqlParameter("@incrementables", Pedimento.Incrementables);
            param[28] = new SqlParameter("@valorComercial", Pedimento.ValorComercial);
            param[29] = new SqlParameter("@valorAduana", Pedimento.ValorAduana);
            // A negative amount selects the (string, SqlDbType) overload, which creates a
            // BigInt-typed parameter with no value assigned. Zero and positive amounts are sent as
            // they are. The same rule covers fletes, embalajes and otrosIncrementables.
            if (Pedimento.Seguros < 0)
                param[30] = new SqlParameter("@seguros", SqlDbType.BigInt);
            else
                param[30] = new SqlParameter("@seguros", Pedimento.Seguros);
            if (Pedimento.Fletes < 0)
                param[31] = new SqlParameter("@fletes", SqlDbType.BigInt);
            else
                param[31] = new SqlParameter("@fletes", Pedimento.Fletes);
            if (Pedimento.Embalajes < 0)
                param[32] = new SqlParameter("@embalajes", SqlDbType.BigInt);
            else
                param[32] = new SqlParameter("@embalajes", Pedimento.Embalajes);
            if (Pedimento.OtrosIncrementables < 0)
                param[33] = new SqlParameter("@otrosIncrementables", SqlDbType.BigInt);
            else
                param[33] = new SqlParameter("@otrosIncrementables", Pedimento.OtrosIncrementables);
            param[34] = new SqlParameter("@marcasBultos", Pedimento.MarcasBultos);
            param[35] = new SqlParameter("@trackingNumber", Pedimento.TrackingNumber);
            param[36] = new SqlParameter("@CreatedBy", Pedimento.CreatedBy);
            if (Pedimento.IdPedimentoRectificacion > 0)
            {
                param[37] = new SqlParameter("@IdPedimentoARectificar", Pedimento.IdPedimentoRectificacion);
            }
            else
            {
                param[37] = new SqlParameter("@IdPedimentoARectificar", null);
            }
            // The null test runs on the string form of FechaOriginal. When that string is not
            // empty it is parsed back with Convert.ToDateTime, which uses the current culture,
            // before being formatted "dd/MM/yyyy".
            if (string.IsNullOrEmpty(Pedimento.FechaOriginal.ToString()))
            {
                param[38] = new SqlParameter("@FechaOriginal", null);
            }
            else
            {
                var fechaOriginal = Pedimento.FechaOriginal.ToString();
                param[38] = new SqlParameter("@FechaOriginal", Convert.ToDateTime(fechaOriginal).ToString("dd/MM/yyyy"));
            }
            // These parameters are always sent with a null Value, whatever the Pedimento holds;
            // @IdPedimentoSat below follows the same pattern.
            param[39] = new SqlParameter("@PartnerPedimentoNumber ", null);
            param[40] = new SqlParameter("@Login", null);
            // Only a positive Bulks is sent as a number; zero or negative gets a BigInt-typed
            // parameter with no value, like the negative incrementables above.
            if (Pedimento.Bulks > 0)
            {
                param[41] = new SqlParameter("@bulks", Pedimento.Bulks);
            }
            else
            {
                param[41] = new SqlParameter("@bulks", SqlDbType.BigInt);
            }
            param[42] = new SqlParameter("@ElectronicPayment", Pedimento.UseElectronicPayment);
            if (Pedimento.FechaPagoRectificacion > DateTime.MinValue)
            {
                param[43] = new SqlParameter("@fechaPagoRectificacion", Convert.ToDateTime(Pedimento.FechaPagoRectificacion).ToString("dd/MM/yyyy"));
            }
            else
            {
                param[43] = new SqlParameter("@fechaPagoRectificacion", null);
            }
            param[44] = new SqlParameter("@EntidadOperacionRazonSocial", Pedimento.EntidadOperacionRazonSocial);
            param[45] = new SqlParameter("@EntidadOperacionNumeroEntidad", Pedimento.EntidadOperacionNumeroEntidad);
            param[46] = new SqlParameter("@EntidadOperacionRFC", Pedimento.EntidadOperacionRFC);
            param[47] = new SqlParameter("@EntidadOperacionTelefono", Pedimento.EntidadOperacionTelefono);
            param[48] = new SqlParameter("@EntidadOperacionContacto", Pedimento.EntidadOperacionContacto);
            param[49] = new SqlParameter("@EntidadOperacionEmail", Pedimento.EntidadOperacionEmail);
            param[50] = new SqlParameter("@EntidadOperacionIdPais", Pedimento.EntidadOperacionIdPais);
            param[51] = new SqlParameter("@EntidadOperacionIdEstado", Pedimento.EntidadOperacionIdEstado);
            param[52] = new SqlParameter("@EntidadOperacionIdCiudad", Pedimento.EntidadOperacionIdCiudad);
            param[53] = new SqlParameter("@EntidadOperacionCurp", Pedimento.EntidadOperacionCurp);
            param[54] = new SqlParameter("@UbicacionMercanciaNumeroUbicacion", Pedimento.UbicacionMercanciaNumeroUbicacion);
            param[55] = new SqlParameter("@UbicacionMercanciaTipoUbicacion", Pedimento.UbicacionMercanciaTipoUbicacion);
            param[56] = new SqlParameter("@UbicacionMercanciaDescripcion", Pedimento.UbicacionMercanciaDescripcion);
            param[57] = new SqlParameter("@UbicacionMercanciaDireccion", Pedimento.UbicacionMercanciaDireccion);
            param[58] = new SqlParameter("@UbicacionMercanciaCP", Pedimento.UbicacionMercanciaCP);
            param[59] = new SqlParameter("@UbicacionMercanciaIdPais", Pedimento.UbicacionMercanciaIdPais);
            param[60] = new SqlParameter("@UbicacionMercanciaIdEstado", Pedimento.UbicacionMercanciaIdEstado);
            param[61] = new SqlParameter("@UbicacionMercanciaIdCiudad", Pedimento.UbicacionMercanciaIdCiudad);
            param[62] = new SqlParameter("@UbicacionPedimentoNumeroUbicacion", Pedimento.UbicacionPedimentoNumeroUbicacion);
            param[63] = new SqlParameter("@UbicacionPedimentoTipoUbicacion", Pedimento.UbicacionPedimentoTipoUbicacion);
            param[64] = new SqlParameter("@UbicacionPedimentoDescripcion", Pedimento.UbicacionPedimentoDescripcion);
            param[65] = new SqlParameter("@UbicacionPedimentoDireccion", Pedimento.UbicacionPedimentoDireccion);
            param[66] = new SqlParameter("@UbicacionPedimentoCP", Pedimento.UbicacionPedimentoCP);
            param[67] = new SqlParameter("@UbicacionPedimentoIdPais", Pedimento.UbicacionPedimentoIdPais);
            param[68] = new SqlParameter("@UbicacionPedimentoIdEstado", Pedimento.UbicacionPedimentoIdEstado);
            param[69] = new SqlParameter("@UbicacionPedimentoIdCiudad", Pedimento.UbicacionPedimentoIdCiudad);
            param[70] = new SqlParameter("@EntidadDespachoRazonSocial", Pedimento.EntidadDespachoRazonSocial);
            param[71] = new SqlParameter("@EntidadDespachoNumeroEntidad", Pedimento.EntidadDespachoNumeroEntidad);
            param[72] = new SqlParameter("@EntidadDespachoRFC", Pedimento.EntidadDespachoRFC);
            param[73] = new SqlParameter("@EntidadDespachoDireccion", Pedimento.EntidadDespachoDireccion);
            param[74] = new SqlParameter("@EntidadDespachoTelefono", Pedimento.EntidadDespachoTelefono);
            param[75] = new SqlParameter("@EntidadDespachoContacto", Pedimento.EntidadDespachoContacto);
            param[76] = new SqlParameter("@EntidadDespachoEmail", Pedimento.EntidadDespachoEmail);
            param[77] = new SqlParameter("@EntidadDespachoIdPais", Pedimento.EntidadDespachoIdPais);
            param[78] = new SqlParameter("@EntidadDespachoIdEstado", Pedimento.EntidadDespachoIdEstado);
            param[79] = new SqlParameter("@EntidadDespachoIdCiudad", Pedimento.EntidadDespachoIdCiudad);
            param[80] = new SqlParameter("@AgenteAduanalNombre", Pedimento.AgenteAduanalNombre);
            param[81] = new SqlParameter("@AgenteAduanalRFC", Pedimento.AgenteAduanalRFC);
            param[82] = new SqlParameter("@AgenteAduanalCurp", Pedimento.AgenteAduanalCurp);
            param[83] = new SqlParameter("@EntidadOperacionStreet", Pedimento.EntidadOperacionStreet);
            param[84] = new SqlParameter("@EntidadOperacionExtNumber", Pedimento.EntidadOperacionExtNumber);
            param[85] = new SqlParameter("@EntidadOperacionIntNumber", Pedimento.EntidadOperacionIntNumber);
            param[86] = new SqlParameter("@EntidadOperacionNeighborhood", Pedimento.EntidadOperacionNeighborhood);
            param[87] = new SqlParameter("@IdPedimentoSat", null);
            param[88] = new SqlParameter("@DateSAAIM3", Pedimento.DateSAAIM3);
            param[89] = new SqlParameter("@Transferencia", Pedimento.Transferencia);
            param[90] = new SqlParameter("@TransferenciaOBRILIO", Pedimento.TransferenciaOBRILIO);
            param[91] = new SqlParameter("@ElectronicAcknowledgePedComplete", Pedimento.ElectronicAcknowledgePedComplete);
            param[92] = new SqlParameter("@FechaOperacionOriginal", Pedimento.FechaOperacionOriginal);

            if (Pedimento.IdRegimenReal > 0)
            {
                param[93] = new SqlParameter("@IdRegimenReal", Pedimento.IdRegimenReal);
            }
            else
            {
                param[93] = new SqlParameter("@IdRegimenReal", null);
            }
            param[94] = new SqlParameter("@Electronico", Pedimento.Electronico);
            param[95] = new SqlParameter("@MotivoRectificacion", Pedimento.MotivoRectificacion);
            param[96] = new SqlParameter("@NumeroPedimentoOriginal", Pedimento.NumeroPedimentoOriginal);
            param[97] = new SqlParameter("@PatenteAduanalOriginal", Pedimento.PatenteAduanalOriginal);
            param[98] = new SqlParameter("@AduanaSeccionOriginal", Pedimento.AduanaSeccionOriginal);
            param[99] = new SqlParameter("@ClaveDocumentoOriginal", Pedimento.ClaveDocumentoOriginal);
            param[100] = new SqlParameter("@Rectificacion", Pedimento.Rectificacion);
            param[101] = new SqlParameter("@Estatus", Pedimento.Estatus);
            param[102] = new SqlParameter("@Modulado", Pedimento.Modulado);
            param[103] = new SqlParameter("@EntidadOperacionEstado", Pedimento.EntidadOperacionEstado);
            param[104] = new SqlParameter("@EntidadOperacionCiudad", Pedimento.EntidadOperacionCiudad);
            param[105] = new SqlParameter("@UbicacionMercanciaEstado", Pedimento.UbicacionMercanciaEstado);
            param[106] = new SqlParameter("@UbicacionMercanciaCiudad", Pedimento.UbicacionMercanciaCiudad);
            param[107] = new SqlParameter("@UbicacionPedimentoEstado", Pedimento.UbicacionPedimentoEstado);
            param[108] = new SqlParameter("@UbicacionPedimentoCiudad", Pedimento.UbicacionPedimentoCiudad);
            param[109] = new SqlParameter("@EntidadDespachoEstado", Pedimento.EntidadDespachoEstado);
            param[110] = new SqlParameter("@EntidadDespachoCiudad", Pedimento.EntidadDespachoCiudad);
            param[111] = new SqlParameter("@EntidadDespachoCodigoPostal", Pedimento.EntidadDespachoCodigoPostal);
            param[112] = new SqlParameter("@EntidadOperacionCodigoPostal", Pedimento.EntidadOperacionCodigoPostal);

            // The stored procedure must return a scalar whose text is an integer. A null result
            // throws on ToString and non-numeric text makes int.Parse throw a FormatException, so
            // nothing gets logged in either case.
            int result = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_AplicarPrepedimentoDML", param).ToString());

            // The parsed result is written to the action log under the stored procedure's name, on
            // the same connection string.
            clsActionLog.Insert(cNet, 0, "ST_AplicarPrepedimentoDML", result);

            // The method returns the constant 1 on success; the id returned by the procedure
            // reaches only the log.
            return 1;
        }

        /// <summary>
        /// Agrega el identificador de Recinto Fiscalizado a un pedimento.
        /// </summary>
        /// <param name="IdPrepedimento">Key del Prepedimento.</param>
        /// <param name="Consolidado">True = El Prepedimento es consolidado.</param>
        public void AgregarIdentificadorRecintoFiscalizado(int IdPrepedimento, bool Consolidado)
        {
            // The setting for li's IdCompany decides whether anything happens; with
            // AgregarIdentificadorCR off, or a non-positive IdPrepedimento, the method returns
            // without touching any identifiers.
            SettingsBLL set = new SettingsBLL(li);
            Settings obj = new Settings();
            int IdRecinto = -1;
            obj = set.SelectAgregarIdentificadorCR(li.IdCompany);

            if (IdPrepedimento > 0 && obj.AgregarIdentificadorCR)
            {
                IdentificadoresXPedimentoBLL BLLIdentifier = new IdentificadoresXPedimentoBLL(li);
                RecintoFiscalizadoBLL BLLRecinto = new RecintoFiscalizadoBLL(li);
                RemesaBLL BLLRemesa = new RemesaBLL(li);
                IdentificadoresPedimento ObjIdentificador = new IdentificadoresPedimento();
                RecintoFiscalizado ObjRecinto = new RecintoFiscalizado();
                IList<IdentificadoresPedimento> lstIdentifier = new List<IdentificadoresPedimento>();
                IList<Remesa> lstRemesa = new List<Remesa>();
                int IdIdentificador = -1;

                // The "CR" clave is resolved to its identifier id once, and that id is reused for
                // every row this call inserts.
                IdIdentificador = BLLIdentifier.SelectIdIdentificadorByClave("CR").Value;

                // Non-consolidated prepedimentos take the recinto from the prepedimento itself;
                // consolidated ones take it from each of their remesas.
                if (!Consolidado)
                {//PEDIMENTO SIN CONSOLIDADO
                    Pedimento ObjPedimento = new Pedimento();
                    // Loads the prepedimento through this class's own Select by key and keeps only
                    // its IdRecintoFiscalizado.
                    ObjPedimento = Select(IdPrepedimento);
                    IdRecinto = ObjPedimento.IdRecintoFiscalizado;
                    if (IdRecinto > 0)
                    {
                        ObjRecinto = BLLRecinto.Select(IdRecinto);
                        // The existence check runs with IdPartida 0, empty Complemento2 and
                        // Complemento3, and before Complemento1 is assigned. IdPartida is switched
                        // to null and Complemento1 filled only afterwards, so moving those
                        // assignments above the check would change what it matches.
                        ObjIdentificador.IdPrepedimento = IdPrepedimento;
                        ObjIdentificador.IdIdentificador = IdIdentificador;
                        ObjIdentificador.Identificador = "CR";
                        ObjIdentificador.IdPartida = 0;
                        ObjIdentificador.Complemento2 = string.Empty;
                        ObjIdentificador.Complemento3 = string.Empty;
                        lstIdentifier = BLLIdentifier.ValidateIXPExist(ObjIdentificador);
                        ObjIdentificador.IdPartida = null;
                        ObjIdentificador.Complemento1 = ObjRecinto.Clave;
                        ObjIdentificador.Origen = 'U';

                        // When a matching CR row exists, all CR identifiers of the prepedimento
                        // are deleted before the insert, so the prepedimento ends up with this
                        // single CR row.
                        if (lstIdentifier.Count > 0)
                        {
                            BLLIdentifier.DeleteCRIdentifierByIdPrepedimento(IdPrepedimento);
                        }

                        BLLIdentifier.InsertIdentificadoresXPedimento(ObjIdentificador);
                    }
                    else
                    {
                        // A prepedimento with no recinto (id zero or negative) loses every CR
                        // identifier it had.
                        BLLIdentifier.DeleteCRIdentifierByIdPrepedimento(IdPrepedimento);
                    }
                }
                else
                {//PEDIMENTO CONSOLIDADO
                    // Each remesa with a positive recinto is handled on its own; remesas without
                    // one are skipped and remove nothing.
                    lstRemesa = BLLRemesa.SelectRemesasXIdPrepedimento(IdPrepedimento);

                    // The same ObjIdentificador instance is reused in every iteration; each field
                    // the insert needs is reassigned before use, so no value carries over from the
                    // previous remesa.
                    foreach (Remesa ObjRem in lstRemesa)
                    {
                        IdRecinto = ObjRem.IdRecintoFiscalizado;
                        if (IdRecinto > 0)
                        {
                            ObjRecinto = BLLRecinto.Select(IdRecinto);
                            // Unlike the non-consolidated branch, Complemento1 and Origen are set
                            // before the existence check, so the check also matches on this
                            // recinto's clave.
                            ObjIdentificador.IdPrepedimento = IdPrepedimento;
                            ObjIdentificador.IdIdentificador = IdIdentificador;
                            ObjIdentificador.Identificador = "CR";
                            ObjIdentificador.IdPartida = 0;
                            ObjIdentificador.Complemento1 = ObjRecinto.Clave;
                            ObjIdentificador.Complemento2 = string.Empty;
                            ObjIdentificador.Complemento3 = string.Empty;
                            ObjIdentificador.Origen = 'U';
                            lstIdentifier = BLLIdentifier.ValidateIXPExist(ObjIdentificador);
                            ObjIdentificador.IdPartida = null;

                            // Only the first matching row is physically deleted before the insert,
                            // so any further matches stay in place.
                            if (lstIdentifier.Count > 0)
                            {
                                BLLIdentifier.PhysicalDelete(lstIdentifier[0].IdIdentificadoresXPedimento);
                            }

                            BLLIdentifier.InsertIdentificadoresXPedimento(ObjIdentificador);
                        }
                    }
                }
            }
        }

        public DataSet GetInformationForINEGI(SqlParameter[] parameters)
        {
            try
            {
                // Runs dbo.ST_INEGIComplementaryReport on the application connection string with
                // the caller's parameters and returns the DataSet as produced by DataSetHelper.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_INEGIComplementaryReport", parameters);
            }
            catch (Exception ex)
            {
                // The catch rethrows the exception it caught, so every failure still reaches the
                // caller.
                throw ex;
            }
        }

        public DataSet GetContribucionesReport(SqlParameter[] parameters)
        {
            try
            {
                // Same pattern as the INEGI report, calling dbo.ST_ContributionsReport with the
                // caller's parameters; exceptions are rethrown to the caller.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_ContributionsReport", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
