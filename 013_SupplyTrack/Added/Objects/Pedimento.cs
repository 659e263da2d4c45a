// Written for the build: no first-commit file holds Pedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A customs entry record built on Generic. [Serializable] lets the runtime serializer write it
    /// whole, which needs the base type and every field's type to be serializable too, including
    /// FacturaCompra once FacturasPedimento holds a list. All members are plain automatic
    /// properties with no validation and no links between them.
    /// </summary>
    [Serializable]
    public class Pedimento : Generic
    {
        /// <summary>
        /// This string and the bool Activo below differ only in case and are two separate
        /// properties. Setting one leaves the other unchanged, so code must read the same one it
        /// wrote.
        /// </summary>
        public string activo { get; set; }
        public bool Activo { get; set; }
        public string AduanaDespacho { get; set; }
        public string AduanaP { get; set; }
        public string Aduanas { get; set; }
        public string AduanaSeccionOriginal { get; set; }
        /// <summary>
        /// CurpAgenteAduanal further down is a separate string with no link to this one, so filling
        /// one leaves the other null.
        /// </summary>
        public string AgenteAduanalCurp { get; set; }
        public string AgenteAduanalNombre { get; set; }
        public string AgenteAduanalRFC { get; set; }
        public bool Autorizado { get; set; }
        public string Autorizo { get; set; }
        public int Bulks { get; set; }
        public int Caja { get; set; }
        public bool Cerrado { get; set; }
        public string ClaveDocumentoOriginal { get; set; }
        public string ClavePedimento { get; set; }
        public string Code { get; set; }
        public bool Consolidated { get; set; }
        public bool ConsolidatedClose { get; set; }
        public string CreatedBy { get; set; }
        public string Cuenta { get; set; }
        public string CurpAgenteAduanal { get; set; }
        /// <summary>
        /// Non-nullable DateTime properties like this one start at DateTime.MinValue, while the
        /// nullable ones (DateSAAIM3, FechaPagoBanco and the like) start null. "Not set" is
        /// therefore tested differently for the two kinds.
        /// </summary>
        public DateTime DateCreated { get; set; }
        public DateTime? DateSAAIM3 { get; set; }
        public string DestinoOrigen { get; set; }
        public string ElectronicAcknowledge { get; set; }
        public string ElectronicAcknowledgePedComplete { get; set; }
        public string Electronico { get; set; }
        public int Embalajes { get; set; }
        public string EntidadDespachoCiudad { get; set; }
        public string EntidadDespachoCodigoPostal { get; set; }
        public string EntidadDespachoContacto { get; set; }
        public string EntidadDespachoDireccion { get; set; }
        public string EntidadDespachoEmail { get; set; }
        public string EntidadDespachoEstado { get; set; }
        public int EntidadDespachoIdCiudad { get; set; }
        public int EntidadDespachoIdEstado { get; set; }
        public int EntidadDespachoIdPais { get; set; }
        public string EntidadDespachoNumeroEntidad { get; set; }
        public string EntidadDespachoRazonSocial { get; set; }
        public string EntidadDespachoRFC { get; set; }
        public string EntidadDespachoTelefono { get; set; }
        public string EntidadOperacionCiudad { get; set; }
        public string EntidadOperacionCodigoPostal { get; set; }
        public string EntidadOperacionContacto { get; set; }
        public string EntidadOperacionCurp { get; set; }
        public string EntidadOperacionEmail { get; set; }
        public string EntidadOperacionEstado { get; set; }
        public string EntidadOperacionExtNumber { get; set; }
        public int EntidadOperacionIdCiudad { get; set; }
        public int EntidadOperacionIdEstado { get; set; }
        public int EntidadOperacionIdPais { get; set; }
        public string EntidadOperacionIntNumber { get; set; }
        public string EntidadOperacionNeighborhood { get; set; }
        public string EntidadOperacionNumeroEntidad { get; set; }
        public string EntidadOperacionRazonSocial { get; set; }
        public string EntidadOperacionRFC { get; set; }
        public string EntidadOperacionStreet { get; set; }
        public string EntidadOperacionTelefono { get; set; }
        public bool EnviadoAA { get; set; }
        public int ErroresPedimento { get; set; }
        public int Espejo505 { get; set; }
        /// <summary>
        /// A char starts as '\0', so a new Pedimento has no status letter until one is assigned;
        /// Turno starts the same way.
        /// </summary>
        public char Estatus { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime? ExtractionDate { get; set; }
        public DateTime? FechaAutorizacion { get; set; }
        public DateTime FechaOperacionOriginal { get; set; }
        public DateTime? FechaOriginal { get; set; }
        public DateTime FechaPago { get; set; }
        public DateTime? FechaPagoBanco { get; set; }
        public DateTime FechaPagoRectificacion { get; set; }
        public DateTime FechaPresentacion { get; set; }
        public DateTime? FechaTransferenciaOBRILIO { get; set; }
        public DateTime FechaVencimiento { get; set; }
        public string FIEL { get; set; }
        public int Fletes { get; set; }
        /// <summary>
        /// Most Id fields from here start at -1. IdCuentaBancaria, IdRFCFacturacionXAduana and
        /// IdGLOSAFile near the end have no initializer and start at 0.
        /// </summary>
        public int IdAduana { get; set; } = -1;
        public int IdAduanaDespacho { get; set; } = -1;
        public int IdBanco { get; set; } = -1;
        public int IdClavePedimento { get; set; } = -1;
        public int IdClavePedimentoReal { get; set; } = -1;
        public int IdDestinoOrigen { get; set; } = -1;
        public int IdEntidadDespacho { get; set; } = -1;
        public int IdEntidadOperacion { get; set; } = -1;
        public int IdPatente { get; set; } = -1;
        public int IdPedimentoRectificacion { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public int IdRecintoFiscalizado { get; set; } = -1;
        /// <summary>
        /// The ...Real ids are separate fields from their plain counterparts and also start at -1.
        /// Nothing here copies one into the other.
        /// </summary>
        public int IdRegimen { get; set; } = -1;
        public int IdRegimenReal { get; set; } = -1;
        /// <summary>
        /// Unlike the numeric ids around it, this one is a string. It and IdCompanies further down
        /// are separate properties with no link between them.
        /// </summary>
        public string IdsCompany { get; set; }
        public int IdTransporteArribo { get; set; } = -1;
        public int IdTransporteEntrada { get; set; } = -1;
        public int IdTransporteEntradaReal { get; set; } = -1;
        public int IdTransporteSalida { get; set; } = -1;
        public int IdUbicacion { get; set; } = -1;
        public int IdUbicacionPedimento { get; set; } = -1;
        /// <summary>
        /// Nullable, so an amount that was never set (null) differs from a payment of 0.
        /// </summary>
        public decimal? ImportePagoPECE { get; set; }
        public decimal Incrementables { get; set; }
        public string LineaCaptura { get; set; }
        public string LoginModulacion { get; set; }
        public string MarcasBultos { get; set; }
        public bool Modulado { get; set; }
        public string MotiveAuthorize { get; set; }
        public string MotivoRectificacion { get; set; }
        public bool Multiubicacion { get; set; }
        public string NoCertificado { get; set; }
        /// <summary>
        /// NumeroCompleto and NumPedimentoCompleto further down are separate strings. Nothing here
        /// derives either of them from NumeroPedimento, so each must be filled on its own.
        /// </summary>
        public string NumeroCompleto { get; set; }
        public string NumeroPedimento { get; set; }
        public string NumeroPedimentoOriginal { get; set; }
        public string NumeroTransaccionSAT { get; set; }
        public string Observaciones { get; set; }
        public string Operacion { get; set; }
        public string OperationType { get; set; }
        /// <summary>
        /// This field, PagoEfectivo, PagoTotal, Fletes and Seguros are int, while ValorSeguros,
        /// ValorAduana and the other amounts are decimal. Putting a decimal into an int needs an
        /// explicit cast, which drops the fraction: 12.75 becomes 12.
        /// </summary>
        public int OtrosIncrementables { get; set; }
        public int PagoEfectivo { get; set; }
        public int PagoTotal { get; set; }
        public string Patente { get; set; }
        public string PatenteAduanalOriginal { get; set; }
        /// <summary>
        /// A double, unlike the decimal money fields; mixing it with decimal needs an explicit
        /// conversion in either direction.
        /// </summary>
        public double PesoBruto { get; set; }
        public string PrevalidatorCode { get; set; }
        public bool Rectificacion { get; set; }
        public bool Rectificado { get; set; }
        public string Referencia { get; set; }
        public string Regimen { get; set; }
        /// <summary>
        /// Three states: null when never set, otherwise true or false. Closed further down is also
        /// bool? and is independent of the bool Cerrado.
        /// </summary>
        public bool? ReOpen { get; set; }
        public int Seguros { get; set; }
        public int? StatusCBS { get; set; }
        /// <summary>
        /// Decimal here, while PedimentoParams keeps its TipoCambio as a float. Copying between the
        /// two needs an explicit cast, and digits beyond what a float holds are lost.
        /// </summary>
        public decimal TipoCambio { get; set; }
        /// <summary>
        /// An int here, whereas PedimentoParams.TipoOperacion is a string, so moving the value
        /// between them needs a parse or a format.
        /// </summary>
        public int TipoOperacion { get; set; }
        public string TrackingNumber { get; set; }
        public bool Transferencia { get; set; }
        public bool TransferenciaOBRILIO { get; set; }
        public string TransporteArribo { get; set; }
        public string TransporteEntrada { get; set; }
        public string TransporteSalida { get; set; }
        public char Turno { get; set; }
        public string UbicacionMercanciaCiudad { get; set; }
        public string UbicacionMercanciaCP { get; set; }
        public string UbicacionMercanciaDescripcion { get; set; }
        public string UbicacionMercanciaDireccion { get; set; }
        public string UbicacionMercanciaEstado { get; set; }
        public int UbicacionMercanciaIdCiudad { get; set; }
        public int UbicacionMercanciaIdEstado { get; set; }
        public int UbicacionMercanciaIdPais { get; set; }
        public string UbicacionMercanciaNumeroUbicacion { get; set; }
        public string UbicacionMercanciaTipoUbicacion { get; set; }
        public string UbicacionPedimentoCiudad { get; set; }
        public string UbicacionPedimentoCP { get; set; }
        public string UbicacionPedimentoDescripcion { get; set; }
        public string UbicacionPedimentoDireccion { get; set; }
        public string UbicacionPedimentoEstado { get; set; }
        public int UbicacionPedimentoIdCiudad { get; set; }
        public int UbicacionPedimentoIdEstado { get; set; }
        public int UbicacionPedimentoIdPais { get; set; }
        public string UbicacionPedimentoNumeroUbicacion { get; set; }
        public string UbicacionPedimentoTipoUbicacion { get; set; }
        public bool UseElectronicPayment { get; set; }
        public decimal ValorAduana { get; set; }
        public decimal ValorComercial { get; set; }
        public decimal ValorUSD { get; set; }
        public string ClavePedimentoRectificado { get; set; }
        public bool? Closed { get; set; }
        public System.DateTime FechaModulacion { get; set; }
        public string IdCompanies { get; set; }
        public int IdCuentaBancaria { get; set; }
        public int IdRFCFacturacionXAduana { get; set; }
        public decimal ValorSeguros { get; set; }
        /// <summary>
        /// Starts null and nothing here creates a list, so a caller must assign one before adding
        /// invoices or reading Count.
        /// </summary>
        public IList<FacturaCompra> FacturasPedimento { get; set; }
        public int IdGLOSAFile { get; set; }
        public string NumPedimentoCompleto { get; set; }
        public string NumeroPedimentoR1 { get; set; }
        public string FolioDestruction { get; set; }
        public string TransferProofNumber { get; set; }
        public string Fraccion { get; set; }
        public string Identificador { get; set; }
    }
}
