// Written for the build: no first-commit file holds Register501; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Carries one Register501 record as settable properties with no logic. Every member is a
    /// string except PesoBruto, so values such as Fletes, Seguros and TipoCambio are kept as text
    /// exactly as assigned, with no parsing or validation here.
    /// </summary>
    [Serializable]
    public class Register501
    {
        public string Aduana { get; set; }
        public string AduanaDespacho { get; set; }
        public string AduanaOriginal { get; set; }
        public string Ciudad { get; set; }
        public string ClavePedimento { get; set; }
        public string CP { get; set; }
        public string Curp { get; set; }
        public string CurpAgenteAduanal { get; set; }
        /// <summary>
        /// The four Decrementables* strings and OtrosDecrementables are held separately, and no
        /// total of them is computed here.
        /// </summary>
        public string DecrementablesXCarga { get; set; }
        public string DecrementablesXDescarga { get; set; }
        public string DecrementablesXFletes { get; set; }
        public string DecrementablesXSeguros { get; set; }
        public string Deducibles { get; set; }
        public string DestinoOrigen { get; set; }
        public string ElectronicAcknowledgePedComplete { get; set; }
        public string Embalajes { get; set; }
        public string EntidadFederativa { get; set; }
        public string ExtNumber { get; set; }
        public string Fletes { get; set; }
        public string IntNumber { get; set; }
        public string Neighborhood { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string OtrosDecrementables { get; set; }
        public string OtrosIncrementables { get; set; }
        public string Pais { get; set; }
        public string PatenteOriginal { get; set; }
        public string PedimentoOriginal { get; set; }
        /// <summary>
        /// PesoBruto is the only numeric member, so it defaults to 0 rather than null and cannot
        /// show that a value was never given.
        /// </summary>
        public decimal PesoBruto { get; set; }
        public string RazonSocial { get; set; }
        public string Referencia { get; set; }
        public string RFC { get; set; }
        public string RFC_ImportadorExportador { get; set; }
        public string RFCFacturacion { get; set; }
        public string Seguros { get; set; }
        public string Street { get; set; }
        public string TipoCambio { get; set; }
        public string TipoOperacion { get; set; }
        /// <summary>
        /// Renaming TransporeArribo, or any member here, changes the backing-field name that binary
        /// serialization of this [Serializable] type records, so data serialized before the rename
        /// would no longer bind to it.
        /// </summary>
        public string TransporeArribo { get; set; }
        public string TransporteEntradaReal { get; set; }
        public string TransporteSalida { get; set; }
        public string USO_FUTURO { get; set; }
    }
}
