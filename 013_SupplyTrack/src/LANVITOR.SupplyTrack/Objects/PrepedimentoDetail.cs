/*
 * Holds one detail row of a prepedimento as a serializable data object, mapped to the
 * GT_DetallePrepedimento table by the SupplyTrackTable attribute and deriving from Generic. Every
 * property is a direct get/set over a protected field with no validation, conversion or side
 * effect, so a caller reads back exactly what it assigned. The constructor names
 * idDetallePrepedimento as the key, and the IdDetallePrepedimento property carries the KeyProperty
 * attribute. Quantities and factors are double while prices are decimal, so arithmetic that
 * combines them needs explicit casts.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using System.Data.SqlTypes;
namespace SupplyTrack.Objects
{
    [Serializable()]
    [SupplyTrackTable("GT_DetallePrepedimento")]
    public class PrepedimentoDetail : Generic
    {
        #region Fields

        /// <summary>
        /// Non-nullable ids start at -1 rather than the default 0, so an unassigned reference reads
        /// back as -1. Nullable ids, such as the packing-list and recepcion ones below, start at
        /// null instead.
        /// </summary>
        protected int idDetallePrepedimento = -1;
        protected int idPrepedimento = -1;
        protected int idFactura = -1;
        protected int idDetalleFactura = -1;
        protected int? idDetallePackingList = null;
        protected int? idDetalleRecepcion = null;
        protected int item = -1;
        protected int idParte = -1;
        /// <summary>
        /// Partida and seccion are nullable, so their unset value is null, not -1.
        /// </summary>
        protected int? partida = null;
        protected int? seccion = null;
        /// <summary>
        /// The UMC and UMP quantities start at 0, while most other non-nullable numbers start at
        /// -1. A fresh instance therefore reports quantities of 0 but a unit price and factors of
        /// -1.
        /// </summary>
        protected double cantidadUMC = 0;
        /// <summary>
        /// The UMT quantity is a nullable decimal, unlike the double UMC and UMP quantities. It
        /// stays null until assigned, and combining it with them needs a cast such as
        /// (double)cantidadUMT.Value, which throws if it is still null.
        /// </summary>
        protected Decimal? cantidadUMT = null;
        protected double cantidadUMP = 0;
        protected int idUMC = -1;
        protected int? idUMT = null;
        protected int idUMP = -1;
        /// <summary>
        /// Prices are decimal while the conversion and currency factors below are double. For
        /// example, precioUnitario * factorMoneda does not compile and needs precioUnitario *
        /// (decimal)factorMoneda.
        /// </summary>
        protected decimal precioUnitario = -1;
        protected double factorUMCaUMP = -1;
        protected double factorUMCaUMT = -1;
        protected double factorMoneda = -1;
        protected int? idMetodoValoracion = null;
        protected int? subdivision = null;
        protected int? idFraccionReal = null;
        /// <summary>
        /// Starts as an empty string rather than null, so Length and comparisons work on a fresh
        /// instance without a null check.
        /// </summary>
        protected string identificador = string.Empty;
        protected double tasa = -1;
        protected double? tasaIVA = null;
        protected int idPaisVendedorComprador = -1;
        protected int idPaisOrigenDestino = -1;
        protected int? idTratado = null;
        protected int? idSector = null;
        protected int? vinculacion = null;
        protected int? idPartida = null;
        protected decimal valorAgregadoUnitario = -1;
        protected int? idDetalleCertificadoOrigen = null;
        /// <summary>
        /// The factura quantity, price and unit are stored apart from the UMC quantity, price and
        /// unit above. Quantity and price start at -1 and the unit id at null, and nothing keeps
        /// the two sets in step.
        /// </summary>
        protected double cantidadUMCFactura = -1;
        protected decimal precioUMCFactura = -1;
        protected int? idUMCFactura = null;
        protected int? idReceptionDetail = null;

        /// <summary>
        /// These four strings also start empty rather than null and, like every field here, are
        /// plain storage with no link to the ids above.
        /// </summary>
        protected string numeroParteCompania = string.Empty;
        protected string umcDescription = string.Empty;
        protected string umpDescription = string.Empty;
        protected string numeroPedimento = string.Empty;

        #endregion

        #region Constructors
        /// <summary>
        /// Sets the inherited KeyProperty to the field-style name idDetallePrepedimento. The
        /// property marked with the KeyProperty attribute is the capitalised IdDetallePrepedimento.
        /// </summary>
        public PrepedimentoDetail()
        {
            KeyProperty = "idDetallePrepedimento";
        }
        #endregion

        #region Properities

        /// <summary>
        /// Marked as the key; it reads -1 until an id is assigned.
        /// </summary>
        [KeyProperty]
        public int IdDetallePrepedimento
        {
            get { return idDetallePrepedimento; }
            set { idDetallePrepedimento = value; }
        }
        public int IdPrepedimento
        {
            get { return idPrepedimento; }
            set { idPrepedimento = value; }
        }
        public int IdFactura
        {
            get { return idFactura; }
            set { idFactura = value; }
        }
        public int IdDetalleFactura
        {
            get { return idDetalleFactura; }
            set { idDetalleFactura = value; }
        }
        public int? IdDetallePackingList
        {
            get { return idDetallePackingList; }
            set { idDetallePackingList = value; }
        }
        public int? IdDetalleRecepcion
        {
            get { return idDetalleRecepcion; }
            set { idDetalleRecepcion = value; }
        }
        public int Item
        {
            get { return item; }
            set { item = value; }
        }
        public int IdParte
        {
            get { return idParte; }
            set { idParte = value; }
        }
        public int? Partida
        {
            get { return partida; }
            set { partida = value; }
        }
        public int? Seccion
        {
            get { return seccion; }
            set { seccion = value; }
        }
        public double CantidadUMC
        {
            get { return cantidadUMC; }
            set { cantidadUMC = value; }
        }
        public Decimal? CantidadUMT
        {
            get { return cantidadUMT; }
            set { cantidadUMT = value; }
        }
        public double CantidadUMP
        {
            get { return cantidadUMP; }
            set { cantidadUMP = value; }
        }
        public int IdUMC
        {
            get { return idUMC; }
            set { idUMC = value; }
        }
        public int? IdUMT
        {
            get { return idUMT; }
            set { idUMT = value; }
        }
        public int IdUMP
        {
            get { return idUMP; }
            set { idUMP = value; }
        }
        public decimal PrecioUnitario
        {
            get { return precioUnitario; }
            set { precioUnitario = value; }
        }
        public double FactorUMCaUMP
        {
            get { return factorUMCaUMP; }
            set { factorUMCaUMP = value; }
        }
        public double FactorUMCaUMT
        {
            get { return factorUMCaUMT; }
            set { factorUMCaUMT = value; }
        }
        public double FactorMoneda
        {
            get { return factorMoneda; }
            set { factorMoneda = value; }
        }
        public int? IdMetodoValoracion
        {
            get { return idMetodoValoracion; }
            set { idMetodoValoracion = value; }
        }
        public int? Subdivision
        {
            get { return subdivision; }
            set { subdivision = value; }
        }
        public int? IdFraccionReal
        {
            get { return idFraccionReal; }
            set { idFraccionReal = value; }
        }
        public string Identificador
        {
            get { return identificador; }
            set { identificador = value; }
        }
        public double Tasa
        {
            get { return tasa; }
            set { tasa = value; }
        }
        public double? TasaIVA
        {
            get { return tasaIVA; }
            set { tasaIVA = value; }
        }
        public int IdPaisVendedorComprador
        {
            get { return idPaisVendedorComprador; }
            set { idPaisVendedorComprador = value; }
        }
        public int IdPaisOrigenDestino
        {
            get { return idPaisOrigenDestino; }
            set { idPaisOrigenDestino = value; }
        }
        public int? IdTratado
        {
            get { return idTratado; }
            set { idTratado = value; }
        }
        public int? IdSector
        {
            get { return idSector; }
            set { idSector = value; }
        }
        public int? Vinculacion
        {
            get { return vinculacion; }
            set { vinculacion = value; }
        }
        public int? IdPartida
        {
            get { return idPartida; }
            set { idPartida = value; }
        }
        public decimal ValorAgregadoUnitario
        {
            get { return valorAgregadoUnitario; }
            set { valorAgregadoUnitario = value; }
        }
        public int? IdDetalleCertificadoOrigen
        {
            get { return idDetalleCertificadoOrigen; }
            set { idDetalleCertificadoOrigen = value; }
        }
        public double CantidadUMCFactura
        {
            get { return cantidadUMCFactura; }
            set { cantidadUMCFactura = value; }
        }
        public decimal PrecioUMCFactura
        {
            get { return precioUMCFactura; }
            set { precioUMCFactura = value; }
        }
        public int? IdUMCFactura
        {
            get { return idUMCFactura; }
            set { idUMCFactura = value; }
        }
        public int? IdReceptionDetail
        {
            get { return idReceptionDetail; }
            set { idReceptionDetail = value; }
        }

        public string NumeroParteCompania
        {
            get { return numeroParteCompania; }
            set { numeroParteCompania = value; }
        }
        public string UmcDescription
        {
            get { return umcDescription; }
            set { umcDescription = value; }
        }
        public string UmpDescription
        {
            get { return umpDescription; }
            set { umpDescription = value; }
        }
        public string NumeroPedimento
        {
            get { return numeroPedimento; }
            set { numeroPedimento = value; }
        }
        #endregion
    }
}
