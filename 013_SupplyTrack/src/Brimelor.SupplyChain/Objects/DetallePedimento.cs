/*
 * Serializable data object for one detail line. It holds ids linking it to a prepedimento, an
 * invoice and its detail, a packing-list detail, a reception detail and a part, together with
 * quantities in three units, conversion factors, prices, rates and country, treaty and sector ids.
 * It has no logic: every property reads or writes one backing field. Fresh instances report -1 for
 * int members, 0 for quantities, prices, factors and rates, false for BlockDischarge, and null for
 * the nullable and string members.
 */
using System;
using System.Web;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// [Serializable] lets binary and SOAP formatters write every field, private and protected
    /// included; XML serialization instead uses the public read-write properties.
    /// </summary>
    [Serializable]
    public class DetallePedimento
    {
        /// <summary>
        /// Integer fields start at -1 rather than C#'s default 0, so a fresh instance reads -1
        /// here. They are protected, so subclasses such as DetallePedimentoView can reach them
        /// directly.
        /// </summary>
        protected int idDetallePedimento = -1;
        protected int idPrepedimento = -1;
        protected int idFactura = -1;
        protected int idDetalleFactura = -1;
        protected int idDetallePackingList = -1;
        protected int idDetalleRecepcion = -1;
        protected int item = -1;
        protected int idParte = -1;
        protected int partida = -1;
        protected int seccion = -1;
        /// <summary>
        /// CantidadUMC and CantidadUMP are double while CantidadUMT is decimal. C# has no implicit
        /// double-to-decimal conversion, so arithmetic mixing them, or using the double factors
        /// below, needs an explicit cast.
        /// </summary>
        protected double cantidadUMC = 0;
        protected decimal cantidadUMT = 0;
        protected double cantidadUMP = 0;
        protected int idUMC = -1;
        protected int idUMT = -1;
        protected int idUMP = -1;
        /// <summary>
        /// PrecioUnitario, ValorAgregadoUnitario and PrecioUMCFactura are decimal while
        /// FactorMoneda is double, so combining them needs a cast; for example (decimal)1.5 *
        /// 10.00m gives 15.000m.
        /// </summary>
        protected decimal precioUnitario = 0;
        protected double factorUMCaUMP = 0;
        protected double factorUMCaUMT = 0;
        protected double factorMoneda = 0;
        protected int idMetodoValoracion = -1;
        protected int subdivision = -1;
        protected int idFraccionReal = -1;
        /// <summary>
        /// Tasa and TasaIVA are double and start at 0, so an instance that never had them set reads
        /// as a zero rate.
        /// </summary>
        protected double tasa = 0;
        protected double tasaIVA = 0;
        protected int idPaisVendedorComprador = -1;
        protected int idPaisOrigenDestino = -1;
        protected int idTratado = -1;
        protected int idSector = -1;
        protected int vinculacion = -1;
        protected int idPartida = -1;
        protected decimal valorAgregadoUnitario = 0;
        protected int idDetalleCertificadoOrigen = -1;
        protected double cantidadUMCFactura = 0;
        protected decimal precioUMCFactura = 0;
        protected int idUMCFactura = -1;
        protected int idReceptionDetail = -1;
        protected bool blockDischarge = false;

        /// <summary>
        /// identificador has no initializer, so it holds the char default '\0' until set, unlike
        /// the int fields' -1.
        /// </summary>
        protected char identificador;
        /// <summary>
        /// These two ids are nullable and private, so they start null rather than -1, and
        /// subclasses reach them only through the properties below.
        /// </summary>
        private int? idDetallePrepedimentoOriginal;
        private int? idPrepedimentoDescargo;


        public int? IdDetallePrepedimentoOriginal
        {
            get { return idDetallePrepedimentoOriginal; }
            set { idDetallePrepedimentoOriginal = value; }
        }

        public int? IdPrepedimentoDescargo
        {
            get { return idPrepedimentoDescargo; }
            set { idPrepedimentoDescargo = value; }
        }

        /// <summary>
        /// Setters accept any int, including negatives and 0; no validation happens in this class.
        /// </summary>
        public int IdDetallePedimento
        {
            get { return idDetallePedimento; }
            set { idDetallePedimento = value; }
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

        public int IdDetallePackingList
        {
            get { return idDetallePackingList; }
            set { idDetallePackingList = value; }
        }

        public int IdDetalleRecepcion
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

        public int Partida
        {
            get { return partida; }
            set { partida = value; }
        }

        public int Seccion
        {
            get { return seccion; }
            set { seccion = value; }
        }

        public double CantidadUMC
        {
            get { return cantidadUMC; }
            set { cantidadUMC = value; }
        }

        public decimal CantidadUMT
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

        public int IdUMT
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

        /// <summary>
        /// The factor properties only store what they are given; nothing here recomputes
        /// CantidadUMP or CantidadUMT when a factor or CantidadUMC changes.
        /// </summary>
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

        public int IdMetodoValoracion
        {
            get { return idMetodoValoracion; }
            set { idMetodoValoracion = value; }
        }

        public int Subdivision
        {
            get { return subdivision; }
            set { subdivision = value; }
        }

        public int IdFraccionReal
        {
            get { return idFraccionReal; }
            set { idFraccionReal = value; }
        }

        public char Identificador
        {
            get { return identificador; }
            set { identificador = value; }
        }


        public double Tasa
        {
            get { return tasa; }
            set { tasa = value; }
        }

        public double TasaIVA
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

        public int IdTratado
        {
            get { return idTratado; }
            set { idTratado = value; }
        }

        public int IdSector
        {
            get { return idSector; }
            set { idSector = value; }
        }

        public int Vinculacion
        {
            get { return vinculacion; }
            set { vinculacion = value; }
        }

        public int IdPartida
        {
            get { return idPartida; }
            set { idPartida = value; }
        }

        public decimal ValorAgregadoUnitario
        {
            get { return valorAgregadoUnitario; }
            set { valorAgregadoUnitario = value; }
        }

        public int IdDetalleCertificadoOrigen
        {
            get { return idDetalleCertificadoOrigen; }
            set { idDetalleCertificadoOrigen = value; }
        }

        /// <summary>
        /// CantidadUMCFactura (double), PrecioUMCFactura (decimal) and IdUMCFactura (-1) are kept
        /// apart from CantidadUMC, PrecioUnitario and IdUMC, so setting one does not update the
        /// other.
        /// </summary>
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

        public int IdUMCFactura
        {
            get { return idUMCFactura; }
            set { idUMCFactura = value; }
        }

        public int IdReceptionDetail
        {
            get { return idReceptionDetail; }
            set { idReceptionDetail = value; }
        }

        /// <summary>
        /// BlockDischarge is a plain flag with no effect inside this class; it starts false.
        /// </summary>
        public bool BlockDischarge
        {
            get { return blockDischarge; }
            set { blockDischarge = value; }
        }

        /// <summary>
        /// Nullable, unlike CantidadUMP, so it reads null until assigned, whereas CantidadUMP reads
        /// 0.
        /// </summary>
        private double? cantidadActualUMP;
        public double? CantidadActualUMP
        {
            get { return cantidadActualUMP; }
            set { cantidadActualUMP = value; }
        }

        /// <summary>
        /// MaterialNumber starts null, not as an empty string.
        /// </summary>
        private string materialNumber;
        public string MaterialNumber
        {
            get { return materialNumber; }
            set { materialNumber = value; }
        }
    }
}
