/*
 * Serializable invoice entity, derived from Generic and tagged with SupplyTrackTableAttribute
 * naming ST_TPSInvoice. It holds location, company, author and currency ids, the invoice number
 * and date, exchange figures, service value, withholdings, advances, comments and display names.
 * Every id setter turns 0 or a negative value into -1, so an id set through its property reads as
 * either a positive value or -1. Three name getters trim on read and keep the stored text as
 * given.
 */
using System;

namespace SupplyTrack.Objects
{
    #region ST_TPSInvoice
    /// <summary>
    /// ST_TPSInvoice
    /// </summary>  
    [Serializable]
    [SupplyTrackTableAttribute("ST_TPSInvoice")]
    public class TPSInvoice : Generic
    {
	    #region Definicion de propiedades	
        /// <summary>
        /// This getter returns the field directly, so only the setter's check keeps a non-positive
        /// key at -1.
        /// </summary>
        [KeyPropertyAttribute]
        public int IdTPSInvoice
	    {
		    get{ return idTPSInvoice; }
		    set{ idTPSInvoice = (value > 0)? value : -1; }
	    }
	    public int IdProveedorUbicacion
	    {
		    get{ return (idProveedorUbicacion>0)? idProveedorUbicacion : -1; }
		    // Checking in both accessors means a non-positive value written straight to the
		    // protected field by a subclass still reads as -1.
		    set{ idProveedorUbicacion = (value > 0)? value : -1; }
	    }
	    public int IdClienteUbicacion
	    {
		    get{ return (idClienteUbicacion>0)? idClienteUbicacion : -1; }
		    set{ idClienteUbicacion = (value > 0)? value : -1; }
	    }
	    public int IdCompania
	    {
		    get{ return (idCompania>0)? idCompania : -1; }
		    set{ idCompania = (value > 0)? value : -1; }
	    }
	    public int IdEntidadElaboro
	    {
		    get{ return (idEntidadElaboro>0)? idEntidadElaboro : -1; }
		    set{ idEntidadElaboro = (value > 0)? value : -1; }
	    }
	    public string NumeroFactura
	    {
		    get { return numeroFactura; }
		    set { numeroFactura = value; }
	    }
	    public Nullable<DateTime> FechaFactura
	    {
		    get { return fechaFactura; }
		    set { fechaFactura = value; }
	    }
	    public int IdMoneda
	    {
		    get{ return (idMoneda>0)? idMoneda : -1; }
		    set{ idMoneda = (value > 0)? value : -1; }
	    }
	    /// <summary>
	    /// TipoCambio and FactorMoneda start at 0 and are stored as set, and nothing here applies
	    /// them to other amounts.
	    /// </summary>
	    public decimal TipoCambio
	    {
		    get { return tipoCambio; }
		    set { tipoCambio = value; }
	    }
	    public decimal FactorMoneda
	    {
		    get { return factorMoneda; }
		    set { factorMoneda = value; }
	    }
	    public string NoControl
	    {
		    get { return noControl; }
		    set { noControl = value; }
	    }
	    /// <summary>
	    /// ValorServicios, Retenciones and Anticipos are independent decimals, and no net amount is
	    /// derived from them.
	    /// </summary>
	    public decimal ValorServicios
	    {
		    get{ return valorServicios; }
		    set{ valorServicios = value; }
	    }
	    public string ProveedorNombre
	    {
		    // Returns a trimmed copy, so a stored "  North  " reads as "North". Proveedor and
		    // Cliente behave the same way, while Compania and the other names are returned
		    // untrimmed.
		    get { return proveedorNombre.Trim(); }
		    set { proveedorNombre = value; }
	    }
	    public string Comentarios
	    {
		    get { return comentarios; }
		    set { comentarios = value; }
	    }
	    public decimal Retenciones
	    {
		    get { return retenciones; }
		    set { retenciones = value; }
	    }
	    public decimal Anticipos
	    {
		    get { return anticipos; }
		    set { anticipos = value; }
	    }
	    public string Proveedor
	    {
		    get { return proveedor.Trim(); }
		    set { proveedor = value; }
	    }
	    public string Cliente
	    {
		    get { return cliente.Trim(); }
		    set { cliente = value; }
	    }
	    public string Compania
	    {
		    get { return compania; }
		    set { compania = value; }
	    }
	    public string EntidadElaboro
	    {
		    get { return entidadElaboro; }
		    set { entidadElaboro = value; }
	    }
	    public string Moneda {
		    get { return moneda; }
		    set { moneda = value; }
	    }
	    /// <summary>
	    /// Null until set, which gives three states: unset, true and false.
	    /// </summary>
	    public Nullable<bool> National
	    {
		    get { return national; }
		    set { national = value; }
	    }

	    #endregion	
	
	    #region Variables locales	

        protected int idTPSInvoice = -1;
	    protected int idProveedorUbicacion = -1;
	    protected int idClienteUbicacion = -1;
	    protected int idCompania = -1;
	    protected int idEntidadElaboro = -1;
	    protected string numeroFactura = string.Empty;
	    /// <summary>
	    /// FechaFactura stays null until set, with no MinValue mapping.
	    /// </summary>
	    protected Nullable<DateTime> fechaFactura = null;
	    protected int idMoneda = -1;
	    protected decimal tipoCambio = 0;
	    protected decimal factorMoneda = 0;
	    protected string noControl = string.Empty;
	    protected decimal valorServicios = 0;
	    protected string proveedorNombre = string.Empty;
	    protected string comentarios = string.Empty;
	    protected decimal retenciones = 0;
	    protected decimal anticipos = 0;
	    protected string proveedor = string.Empty;
	    protected string cliente = string.Empty;
	    protected string compania = string.Empty;
	    protected string entidadElaboro = string.Empty;
	    protected string moneda = string.Empty;
	    protected Nullable<bool> national = null;

	    #endregion

	    #region Constructores	

	    // Constructor sin parametros (necesario para serializacion a objeto ligero)
	    public TPSInvoice() {}

	    #endregion

    }
    #endregion
}
