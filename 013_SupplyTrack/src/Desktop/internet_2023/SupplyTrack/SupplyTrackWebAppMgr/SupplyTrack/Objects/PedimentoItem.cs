/*
 * Holds one PedimentoItem as a serializable set of get/set properties with no logic: each property
 * stores and returns its own field as given. Beside the numeric ids it carries text fields with
 * matching names, such as UMC, UMT, Fraccion and the two country fields. Each id and its text
 * field are independent, and nothing keeps them in step. Three further members refer to
 * PedimentoFee, PedimentoIdentifier and PedimentoContribution objects, which start null.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Binary serialization of an instance also walks Fees, Identifiers and Contributions when they
    /// are set, so those types must allow serialization too.
    /// </summary>
    [Serializable]
    public class PedimentoItem
    {
        /// <summary>
        /// Ids and codes start at -1, and amounts and rates at 0, so an untouched id reads -1 while
        /// an untouched amount reads 0.
        /// </summary>
        protected int idPartida = -1;
        protected int idPrePedimento = -1;
        protected int numeroPartida = -1;
        protected int idFraccion = -1;
        protected string descripcion = string.Empty;
        protected int subDivision = -1;
        protected int vinculacion = -1;
        protected int idMetodoValoracion = -1;
        protected int idUMC = -1;
        protected decimal cantidadUMC = new decimal(0);
        protected int idUMT = -1;
        protected decimal cantidadUMT = new decimal(0);
        /// <summary>
        /// idPaisCompradorVendedor and the text field paisCompradorVendedor are separate. Setting
        /// IdPaisCompradorVendedor leaves PaisCompradorVendedor unchanged, and the reverse also
        /// holds.
        /// </summary>
        protected int idPaisCompradorVendedor = -1;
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
        protected decimal adv = new decimal(0);
        protected int idFormaPagoSugerida = -1;
        protected int idFormaPago = -1;
        protected string observaciones = string.Empty;
        /// <summary>
        /// transferencia is set to false explicitly, which is the same as the bool default.
        /// </summary>
        protected bool transferencia = false;
        /// <summary>
        /// These three object members have no initializer and start null, so Fees, Identifiers and
        /// Contributions need null checks before their members are used.
        /// </summary>
        protected PedimentoFee fees;
        protected PedimentoIdentifier identifiers;
        protected PedimentoContribution contributions;
        /// <summary>
        /// The text fields from here on start as empty strings rather than null, so string calls on
        /// an untouched instance do not throw.
        /// </summary>
        protected string umc = string.Empty;
        protected string umt = string.Empty;
        protected string paisCompradorVendedor = string.Empty;
        protected string paisOrigenDestino = string.Empty;
        protected string metodoValoracion = string.Empty;
        protected string formaPago = string.Empty;
        /// <summary>
        /// fraccion holds text apart from the numeric idFraccion; the class never fills one from
        /// the other.
        /// </summary>
        protected string fraccion = string.Empty;
        protected string tipoUMC = string.Empty;
        protected string tipoUMT = string.Empty;
        
        /// <summary>
        /// No property validates or converts its value. For example, setting CantidadUMC to -5
        /// stores -5, and setting Descripcion to null replaces the empty default with null.
        /// </summary>
        public int IdPartida { get { return this.idPartida; } set { this.idPartida = value; } }
        public int IdPrePedimento { get { return this.idPrePedimento; } set { this.idPrePedimento = value; } }
        public int NumeroPartida { get { return this.numeroPartida; } set { this.numeroPartida = value; } }
        public int IdFraccion { get { return this.idFraccion; } set { this.idFraccion = value; } }
        public string Descripcion { get { return this.descripcion; } set { this.descripcion = value; } }
        public int SubDivision { get { return this.subDivision; } set { this.subDivision = value; } }
        public int Vinculacion { get { return this.vinculacion; } set { this.vinculacion = value; } }
        public int IdMetodoValoracion { get { return this.idMetodoValoracion; } set { this.idMetodoValoracion = value; } }
        public int IdUMC { get { return this.idUMC; } set { this.idUMC = value; } }
        public decimal CantidadUMC { get { return this.cantidadUMC; } set { this.cantidadUMC = value; } }
        public int IdUMT { get { return this.idUMT; } set { this.idUMT = value; } }
        public decimal CantidadUMT { get { return this.cantidadUMT; } set { this.cantidadUMT = value; } }
        public int IdPaisCompradorVendedor { get { return this.idPaisCompradorVendedor; } set { this.idPaisCompradorVendedor = value; } }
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
        public decimal ADV { get { return this.adv; } set { this.adv = value; } }
        public int IdFormaPagoSugerida { get { return this.idFormaPagoSugerida; } set { this.idFormaPagoSugerida = value; } }
        public int IdFormaPago { get { return this.idFormaPago; } set { this.idFormaPago = value; } }
        public string Observaciones { get { return this.observaciones; } set { this.observaciones = value; } }
        public bool Transferencia { get { return this.transferencia; } set { this.transferencia = value; } }
        /// <summary>
        /// These setters accept null, which puts the member back to its starting state.
        /// </summary>
        public PedimentoFee Fees { get { return this.fees; } set { this.fees = value; } }
        public PedimentoIdentifier Identifiers { get { return this.identifiers; } set { this.identifiers = value; } }
       
        public PedimentoContribution Contributions { get { return this.contributions; } set { this.contributions = value; } }

        /// <summary>
        /// UMC and UMT sit beside IdUMC, IdUMT, TipoUMC and TipoUMT as six separate fields; none is
        /// derived from another, so callers set each one they need.
        /// </summary>
        public string UMC { get { return this.umc; } set { this.umc = value; } }
        public string UMT { get { return this.umt; } set { this.umt = value; } }
        public string PaisCompradorVendedor { get { return this.paisCompradorVendedor; } set { this.paisCompradorVendedor = value; } }
        public string PaisOrigenDestino { get { return this.paisOrigenDestino; } set { this.paisOrigenDestino = value; } }
        public string MetodoValoracion { get { return this.metodoValoracion; } set { this.metodoValoracion = value; } }
        public string FormaPago { get { return this.formaPago; } set { this.formaPago = value; } }
        public string Fraccion { get { return this.fraccion; } set { this.fraccion = value; } }
        public string TipoUMC { get { return this.tipoUMC; } set { this.tipoUMC = value; } }
        public string TipoUMT { get { return this.tipoUMT; } set { this.tipoUMT = value; } }
    }
}
