/*
 * Holds the values of one PartidaXPedimento record as a serializable set of get/set properties
 * with no logic of its own. Each property reads and writes only its own field, and nothing is
 * derived, converted or checked. Integer ids start at -1, decimal amounts at 0 and text at an
 * empty string, so a fresh instance has no null text in its first group of fields. The notes list
 * is the one exception in that group, because it starts null. A second group of boolean flags, a
 * quota id and two strings follows; these start at false, 0 and null.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Binary serialization of an instance also walks a non-null PedimentoNotes list and its items,
    /// so the item type must allow serialization too.
    /// </summary>
    [Serializable]
    public class PartidaXPedimento
    {
        /// <summary>
        /// The fields are protected, so a subclass can read and write them directly without going
        /// through the properties.
        /// </summary>
        protected int idPartida = -1;
        protected int idPrePedimento = -1;
        protected int numeroPartida = -1;
        protected int idFraccion = -1;
        protected string descripcion = string.Empty;
        protected int subdivision = -1;
        protected int vinculacion = -1;
        protected int idMetodoValoracion = -1;
        protected int idUMC = -1;
        /// <summary>
        /// new decimal(0) is the same value as 0m. Amounts, quantities and rates start at zero, so
        /// summing them over untouched instances adds nothing.
        /// </summary>
        protected decimal cantidadUMC = new decimal(0);
        protected int idUMT = -1;
        protected decimal cantidadUMT = new decimal(0);
        protected int idPaisVendedorComprador = -1;
        protected int idPaisOrigenDestino = -1;
        protected decimal valorAduana = new decimal(0);
        protected decimal valorUSD = new decimal(0);
        protected decimal valorComercial = new decimal(0);
        protected decimal precioUnitario = new decimal(0);
        protected decimal valorAgregado = new decimal(0);
        protected string identificador = string.Empty;
        protected int idSector = -1;
        protected int idTratado = -1;
        protected decimal tasa = new decimal(0);
        protected decimal aDV = new decimal(0);
        protected int idFormaPagoSugerida = -1;
        protected int idFormaPago = -1;
        protected string observaciones = string.Empty;
        /// <summary>
        /// transferencia has no initializer, so Transferencia reads false until it is set.
        /// </summary>
        protected bool transferencia;
        /// <summary>
        /// The notes list starts null, unlike the text fields above, so callers must check
        /// PedimentoNotes for null before iterating it or adding to it.
        /// </summary>
        protected IList<PedimentoNote> pedimentoNotes = null;
        protected int idTasaXPedimento = -1;
        protected int idContribucionesXPedimento = -1;
        protected decimal importe = new decimal(0);
        /// <summary>
        /// _idDetallePrepedimento has no initializer, so IdDetallePrepedimento reads 0 rather than
        /// -1 until set; a test for -1 will not find an untouched value here.
        /// </summary>
        private int _idDetallePrepedimento;
        /// <summary>
        /// Every property from here passes its value straight to its field. Negative quantities,
        /// null strings and out-of-range ids are all stored exactly as given.
        /// </summary>
        public int IdPartida { get { return this.idPartida; } set { this.idPartida = value; } }
        public int IdPrePedimento { get { return this.idPrePedimento; } set { this.idPrePedimento = value; } }
        public int NumeroPartida { get { return this.numeroPartida; } set { this.numeroPartida = value; } }
        public int IdFraccion { get { return this.idFraccion; } set { this.idFraccion = value; } }
        public string Descripcion { get { return this.descripcion; } set { this.descripcion = value; } }
        public int Subdivision { get { return this.subdivision; } set { this.subdivision = value; } }
        public int Vinculacion { get { return this.vinculacion; } set { this.vinculacion = value; } }
        public int IdMetodoValoracion { get { return this.idMetodoValoracion; } set { this.idMetodoValoracion = value; } }
        public int IdUMC { get { return this.idUMC; } set { this.idUMC = value; } }
        public decimal CantidadUMC { get { return this.cantidadUMC; } set { this.cantidadUMC = value; } }
        public int IdUMT { get { return this.idUMT; } set { this.idUMT = value; } }
        public decimal CantidadUMT { get { return this.cantidadUMT; } set { this.cantidadUMT = value; } }
        public int IdPaisVendedorComprador { get { return this.idPaisVendedorComprador; } set { this.idPaisVendedorComprador = value; } }
        public int IdPaisOrigenDestino { get { return this.idPaisOrigenDestino; } set { this.idPaisOrigenDestino = value; } }
        public decimal ValorAduana { get { return this.valorAduana; } set { this.valorAduana = value; } }
        public decimal ValorUSD { get { return this.valorUSD; } set { this.valorUSD = value; } }
        public decimal ValorComercial { get { return this.valorComercial; } set { this.valorComercial = value; } }
        public decimal PrecioUnitario { get { return this.precioUnitario; } set { this.precioUnitario = value; } }
        public decimal ValorAgregado { get { return this.valorAgregado; } set { this.valorAgregado = value; } }
        public string Identificador { get { return this.identificador; } set { this.identificador = value; } }
        public int IdSector { get { return this.idSector; } set { this.idSector = value; } }
        public int IdTratado { get { return this.idTratado; } set { this.idTratado = value; } }
        public decimal Tasa { get { return this.tasa; } set { this.tasa = value; } }
        public decimal ADV { get { return this.aDV; } set { this.aDV = value; } }
        public int IdFormaPagoSugerida { get { return this.idFormaPagoSugerida; } set { this.idFormaPagoSugerida = value; } }
        public int IdFormaPago { get { return this.idFormaPago; } set { this.idFormaPago = value; } }
        public string Observaciones { get { return this.observaciones; } set { this.observaciones = value; } }
        public bool Transferencia { get { return this.transferencia; } set { this.transferencia = value; } }
        /// <summary>
        /// The getter returns the stored list reference, so items added through it become part of
        /// this instance. Setting null puts the list back to its starting state.
        /// </summary>
        public IList<PedimentoNote> PedimentoNotes { get { return this.pedimentoNotes; } set { this.pedimentoNotes = value; } }
        public int IdTasaXPedimento { get { return this.idTasaXPedimento; } set { this.idTasaXPedimento = value; } }
        public int IdContribucionesXPedimento { get { return this.idContribucionesXPedimento; } set { this.idContribucionesXPedimento = value; } }
        public decimal Importe { get { return this.importe; } set { this.importe = value; } }
        public int IdDetallePrepedimento { get => _idDetallePrepedimento; set => _idDetallePrepedimento = value; }

        /// <summary>
        /// The flags after this point start false, and nothing in this class sets them from the
        /// data fields above. For example, bIdFraccion stays false when IdFraccion changes, unless
        /// a caller sets it.
        /// </summary>
        private bool _bIdFraccion;
        private bool _bClaveUMC;
        private bool _bIdPaisVendedorComprador;
        private bool _bIdPaisOrigenDestino;
        private bool _bClaveUMT;
        private bool _bVinculacion;
        private bool _bIdMetodoValoracion;
        private bool _bDescripcion;
        private bool _bSubdivision;
        /// <summary>
        /// _idCuota has no initializer, so IdCuota reads 0 until set, not -1 like the ids above.
        /// </summary>
        private int _idCuota;
        /// <summary>
        /// _FormaPago and _TipoTasa start null, unlike descripcion and observaciones, which start
        /// empty. String calls on FormaPago or TipoTasa therefore need a null check.
        /// </summary>
        private string _FormaPago;
        private string _TipoTasa;
        public bool bIdFraccion { get => _bIdFraccion; set => _bIdFraccion = value; }
        public bool bClaveUMC { get => _bClaveUMC; set => _bClaveUMC = value; }
        public bool bIdPaisVendedorComprador { get => _bIdPaisVendedorComprador; set => _bIdPaisVendedorComprador = value; }
        public bool bIdPaisOrigenDestino { get => _bIdPaisOrigenDestino; set => _bIdPaisOrigenDestino = value; }
        public bool bClaveUMT { get => _bClaveUMT; set => _bClaveUMT = value; }
        public bool bVinculacion { get => _bVinculacion; set => _bVinculacion = value; }
        public bool bIdMetodoValoracion { get => _bIdMetodoValoracion; set => _bIdMetodoValoracion = value; }
        public bool bDescripcion { get => _bDescripcion; set => _bDescripcion = value; }
        public bool bSubdivision { get => _bSubdivision; set => _bSubdivision = value; }
        public int IdCuota { get => _idCuota; set => _idCuota = value; }
        /// <summary>
        /// FormaPago is a separate text field from IdFormaPago and IdFormaPagoSugerida, and setting
        /// one does not change the others.
        /// </summary>
        public string FormaPago { get => _FormaPago; set => _FormaPago = value; }
        public string TipoTasa { get => _TipoTasa; set => _TipoTasa = value; }
    }
}
