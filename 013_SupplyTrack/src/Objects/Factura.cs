/*
 * Serializable data classes for an invoice record and for a set of packing-list related ids.
 * Factura keeps its state in protected fields behind plain get/set properties, so subclasses such
 * as FacturaCompra reach the fields directly. Defaults differ by field: company, country and
 * currency start at Int32.MinValue, sales agent division at -1, freight, insurance and fog at
 * zero, and the detail list as an empty list, while packing list packages and totals start null.
 * DetallePackingListFinder only holds six ids that all default to -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class Factura : IFlexField
    {

        #region Members

        /// <summary>
        /// Fields without an initializer start at the type default: 0 for ids, numbers and amounts,
        /// false for flags and null for references.
        /// </summary>
        protected int idFactura;
        protected int idCompaniaPadre;
        /// <summary>
        /// Starts at Int32.MinValue while the other plain ids start at 0; the exchange-rate page
        /// also uses Int32.MinValue for a rate not tied to a company.
        /// </summary>
        protected int idCompania = Int32.MinValue;
        protected decimal totalLetra;
        /// <summary>
        /// Created empty, so the getter returns a list until the setter replaces it; the setter
        /// accepts null.
        /// </summary>
        protected IList<FacturaDetalle> listaDetalle = new List<FacturaDetalle>();
        protected bool tieneRetencion;
        protected bool tieneDeduccion;
        /// <summary>
        /// Null until assigned, so callers reading Totales must check it.
        /// </summary>
        protected FacturaTotalizador totales;
        protected int estatus;
        protected decimal tipoCambio;
        protected int idOrigenOperacion;
        protected int idOrigen;
        protected int idClienteVendedor;
        protected int idClienteVendedorDireccion;
        protected int idClienteFacturarA;
        protected int idClienteFacturarADireccion;
        protected int idImportador;
        protected int idImportadorDireccion;
        protected int idCargoLocal;
        protected bool tieneCargosLocales;
        protected bool generadaPorCargosLocales;
        protected bool esFacturaAnexo;
        protected int idPais = Int32.MinValue;
        protected int idMoneda = Int32.MinValue;
        protected int idOrigenVenta;
        protected int idEstadoVenta;
        protected int idCiudadVenta;
        protected int idPaisVenta;
        protected int idIncoterm;
        protected int idFormaPago;
        protected int idLLC;
        protected int idSalesAgent;
        protected string observacion;
        protected int idUsuario;
        protected bool poDeCompa;
        protected int statusCCP;
        protected int idFactura2;
        /// <summary>
        /// Defaults to -1, unlike the plain ids at 0 and the company, country and currency ids at
        /// Int32.MinValue.
        /// </summary>
        protected int idSalesAgentDivision = -1;
        /// <summary>
        /// Freight, insurance and fog start explicitly at zero, the same value as the decimal
        /// default.
        /// </summary>
        protected decimal flete = 0;
        protected decimal seguro = 0;
        protected decimal fog = 0;
        /// <summary>
        /// No initializer, so it is null until set, unlike listaDetalle.
        /// </summary>
        protected List<PackingListPackage> listaPackingListPackage;
        protected decimal retencionIVA;
        protected decimal retencionISR;
        /// <summary>
        /// Initialized to an empty string so FlexField1 returns an empty string until set; the
        /// setter can still store null.
        /// </summary>
        protected string flexField1 = String.Empty;

        #endregion

        #region Properties
        public decimal RetencionIVA
        {
            get { return retencionIVA; }
            set { retencionIVA = value; }
        }

        public decimal RetencionISR
        {
            get { return retencionISR; }
            set { retencionISR = value; }
        }

        public String Observacion
        {
            get { return observacion; }
            set { observacion = value; }
        }



        public int IdFactura
        {
            get { return this.idFactura; }
            set { this.idFactura = value; }
        }
         public int IdCompaniaPadre
        {
            get { return idCompaniaPadre; }
            set { idCompaniaPadre = value; }
        }
        public int IdCompania
        {
            get { return this.idCompania; }
            set { this.idCompania = value; }
        }
        public decimal TotalLetra
        {
            get { return this.totalLetra; }
            set { this.totalLetra = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the detail list out of XmlSerializer output; it does not affect
        /// [Serializable] serialization, which works on fields.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IList<FacturaDetalle> ListaDetalle
        {
            get { return this.listaDetalle; }
            set { this.listaDetalle = value; }
        }
        public bool TieneRetencion
        {
            get { return this.tieneRetencion; }
            set { this.tieneRetencion = value; }
        }

        public bool TieneDeduccion
        {
            get { return this.tieneDeduccion; }
            set { this.tieneDeduccion = value; }
        }

        public FacturaTotalizador Totales
        {
            get { return this.totales; }
            set { this.totales = value; }
        }
        public int Estatus
        {
            get { return this.estatus; }
            set { this.estatus = value; }
        }
        public decimal TipoCambio
        {
            get { return this.tipoCambio; }
            set { this.tipoCambio = value; }
        }
        public int IdOrigenOperacion
        {
            get { return this.idOrigenOperacion; }
            set { this.idOrigenOperacion = value; }
        }
        public int IdOrigen
        {
            get { return this.idOrigen; }
            set { this.idOrigen = value; }
        }
        public int IdClienteVendedor
        {
            get { return this.idClienteVendedor; }
            set { this.idClienteVendedor = value; }
        }
        public int IdClienteVendedorDireccion
        {
            get { return this.idClienteVendedorDireccion; }
            set { this.idClienteVendedorDireccion = value; }
        }
        public int IdClienteFacturarA
        {
            get { return this.idClienteFacturarA; }
            set { this.idClienteFacturarA = value; }
        }
        public int IdClienteFacturarADireccion
        {
            get { return this.idClienteFacturarADireccion; }
            set { this.idClienteFacturarADireccion = value; }
        }
        public int IdImportador
        {
            get { return this.idImportador; }
            set { this.idImportador = value; }
        }
        public int IdImportadorDireccion
        {
            get { return this.idImportadorDireccion; }
            set { this.idImportadorDireccion = value; }
        }
        public int IdCargoLocal
        {
            get { return this.idCargoLocal; }
            set { this.idCargoLocal = value; }
        }
        public bool TieneCargosLocales
        {
            get { return this.tieneCargosLocales; }
            set { this.tieneCargosLocales = value; }
        }
        public bool GeneradaPorCargosLocales
        {
            get { return this.generadaPorCargosLocales; }
            set { this.generadaPorCargosLocales = value; }
        }

        public bool EsFacturaAnexo
        {
            get { return this.esFacturaAnexo; }
            set { this.esFacturaAnexo = value; }
        }

        public int IdPais
        {
            get { return this.idPais; }
            set { this.idPais = value; }
        }

        public int IdMoneda
        {
            get { return this.idMoneda; }
            set { this.idMoneda = value; }
        }
        public int IdOrigenVenta
        {
            get { return this.idOrigenVenta; }
            set { this.idOrigenVenta = value; }
        }
        public int IdEstadoVenta
        {
            get { return this.idEstadoVenta; }
            set { this.idEstadoVenta = value; }
        }
        public int IdCiudadVenta
        {
            get { return this.idCiudadVenta; }
            set { this.idCiudadVenta = value; }
        }
        public int IdPaisVenta
        {
            get { return this.idPaisVenta; }
            set { this.idPaisVenta = value; }
        }
        public int IdIncoterm
        {
            get { return this.idIncoterm; }
            set { this.idIncoterm = value; }
        }
        public int IdFormaPago
        {
            get { return this.idFormaPago; }
            set { this.idFormaPago = value; }
        }

        public int IdLLC
        {
            get { return this.idLLC; }
            set { this.idLLC = value; }
        }
        public int IdSalesAgent
        {
            get { return this.idSalesAgent; }
            set { this.idSalesAgent = value; }
        }
        public int IdSalesAgentDivision
        {
            get { return this.idSalesAgentDivision; }
            set { this.idSalesAgentDivision = value; }
        }
        public int IdUsuario
        {
            get { return this.idUsuario; }
            set { this.idUsuario = value; }
        }
        public bool POdeCompa
        {
            get { return this.poDeCompa; }
            set { this.poDeCompa = value; }
        }
        public int StatusCCP
        {
            get { return this.statusCCP; }
            set { this.statusCCP = value; }
        }
        public int IdFactura2
        {
            get { return this.idFactura2; }
            set { this.idFactura2 = value; }
        }

        public decimal Flete
        {
            get { return flete; }
            set { flete = value; }
        }

        public decimal Seguro
        {
            get { return seguro; }
            set { seguro = value; }
        }

        public decimal FOG
        {
            get { return fog; }
            set { fog = value; }
        }

        /// <summary>
        /// Returns the stored reference, which is null unless a list was assigned.
        /// </summary>
        public List<PackingListPackage> ListaPackingListPackage
        {
            get { return listaPackingListPackage; }
            set { listaPackingListPackage = value; }
        }

        /// <summary>
        /// FacturaCompra declares its own flexField1 and FlexField1, which hide these; a
        /// FacturaCompra read through a Factura reference uses this field instead.
        /// </summary>
        public string FlexField1
        {
            get { return flexField1; }
            set { flexField1 = value; }
        }
        #endregion
    }

    /// <summary>
    /// Holds six ids that each default to -1, with plain get/set properties and no other logic.
    /// </summary>
    public class DetallePackingListFinder
    {
        #region members
        protected int idDetalleFactura = -1;
        protected int idDetallePackingList = -1;
        protected int idPackingList = -1;
        protected int idBLPackage = -1;
        protected int idCargoRelease = -1;
        protected int idDetalleOrden = -1;
        #endregion

        #region properties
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
        public int IdPackingList
        {
            get { return idPackingList; }
            set { idPackingList = value; }
        }
        public int IdBLPackage
        {
            get { return idBLPackage; }
            set { idBLPackage = value; }
        }
        
        public int IdDetalleOrden
        {
            get { return idDetalleOrden; }
            set { idDetalleOrden = value; }
        }
        public int IdCargoRelease
        {
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }
        
        #endregion
    }
}
