/*
 * Carries an order record as a serializable bag of settable state, keyed by IdOrden and tagged
 * with a table name. There are no methods and no required call order; each property reads and
 * writes only its own backing field. Several getters normalize on read: many id getters collapse
 * any non-positive value to -1, most string getters turn null into empty, and FechaCreacion turns
 * DateTime.MinValue into null on write. The detail list is excluded from XML serialization and
 * starts null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Serializable makes every field, protected and private included, eligible for runtime
	/// serialization; the second attribute attaches the table name to the type.
	/// </summary>
	[Serializable]
	[SupplyTrackTable("ST_OrdenCompra")]
	public class Orden : Generic
	{
		protected int idOrden = -1;
		protected string login = string.Empty;
		protected int idProveedor = -1;
		protected int idCompania = -1;
		/// <summary>
		/// Nullable dates use null for no value; only FechaCreacion also maps DateTime.MinValue to
		/// null when set.
		/// </summary>
		protected DateTime? fechaEntrega = null ;
		protected string tipo = string.Empty;
		// NumeroOrden ahora es protected.
		protected string numeroOrden; 
		// La orden provisional igual.
		protected string numeroOrdenProvisional; 		
		protected DateTime? fechaCreacion = null ;
		protected int idMoneda = -1;
		protected int idFormaPago = -1;
		protected int idIncoterm = -1;
		protected int idUbicacion = -1;
		protected bool activo;
		protected string observaciones = string.Empty;
		protected string comments = string.Empty;
		protected string modoCreacion = string.Empty;
		/// <summary>
		/// char fields default to '\0', so TipoOrden and TipoProv return the null character until
		/// assigned.
		/// </summary>
		protected char tipoOrden; 		
		protected char tipoProv;
		protected int idUbicacionCompania = -1;		
		// de aqui...
		protected IList<OrdenDetalle> detalles = null;
		protected string cliente = string.Empty;
		protected string proveedor = string.Empty;
		protected string moneda = string.Empty;
		protected string formaPago = string.Empty;
		protected string ubicacion = string.Empty;
		protected string incoterm = string.Empty;
		protected string nombreUsuario = string.Empty;
		// hasta aqui
		// van a mano estos 4 no esta en la V2:
		protected string fullDescription = string.Empty;
		protected string proveedorCliente = string.Empty;
		protected int idUbicacionProveedor = -1;
		/// <summary>
		/// Defaults to true, unlike the other bool fields, which start false or null.
		/// </summary>
		protected bool compra = true;
		// Nuevos campos relativo a los parametros de las ordenes.
		protected DateTime? fechaInicial = null ;
		protected DateTime? fechaFinal = null ;
		protected DateTime? fechaConfirmacion = null ;
		/// <summary>
		/// The property hands out this same array, so a caller that changes its bytes changes the
		/// order's stored bytes too.
		/// </summary>
		protected byte[] sign = null;
		/// <summary>
		/// Three states: null means not set, distinct from false.
		/// </summary>
		protected bool? spotBuy = null;
		protected int idCausaSpotBuy = -1;
		protected string costCenterNumber = string.Empty;
		protected int idCostCenter = -1;
		protected int idPetitioner = -1;
		protected int idLine = -1;
		protected int idWarehouse = -1;
		protected int idLedgerAccount = -1;
		protected int idSubLedgerAccount = -1;
		protected DateTime? lastTransfer = null;
		protected int idParte = -1;
		protected bool service = false;
		protected int idCommentBlock = -1;
		protected string supplierNumber = string.Empty;
		protected string companyLocationNumber = string.Empty;

		// eHub connection for processing files.
		private int? idProcessingFile;

		#region Properties
		// relativo a tester
		public int IdParte
		{
			// Any value of 0 or below reads back as -1: after IdParte = 0 the getter returns -1
			// while the field still holds 0.
			get { return idParte > 0 ? idParte : -1; }
			set { idParte = value; }
		}

		/// <summary>
		/// IdPetitioner through IdSubLedgerAccount return the raw field, so a stored 0 or negative
		/// value comes back as is rather than as -1.
		/// </summary>
		public int IdPetitioner
		{
			get
			{
				return idPetitioner;
			}
			set
			{
				idPetitioner = value;
			}
		}

		public int IdWarehouse
		{
			get
			{
				return idWarehouse;
			}
			set
			{
				idWarehouse = value;
			}
		}

		public int IdLine
		{
			get
			{
				return idLine;
			}
			set
			{
				idLine = value;
			}
		}

		public int IdCausaSpotbuy
		{
			get
			{
				return idCausaSpotBuy;
			}
			set
			{
				idCausaSpotBuy = value;
			}
		}

		public int IdCostCenter
		{
			get
			{
				return idCostCenter;
			}
			set
			{
				idCostCenter = value;
			}
		}

		public int IdLedgerAccount
		{
			get
			{
				return idLedgerAccount;
			}
			set
			{
				idLedgerAccount = value;
			}
		}

		public int IdSubLedgerAccount
		{
			get
			{
				return idSubLedgerAccount;
			}
			set
			{
				idSubLedgerAccount = value;
			}
		}

		public string CostCenterNumber
		{
			get
			{
				return costCenterNumber;
			}
			set
			{
				costCenterNumber = value;
			}
		}

		public byte[] Sign
		{
			get
			{
				return sign;
			}
			set
			{
				sign = value;
			}
		}

		public bool? SpotBuy
		{
			get
			{
				return spotBuy;
			}
			set
			{
				spotBuy = value;
			}
		}

        public DateTime? FechaInicial
        {
            get
            {
                return fechaInicial;
            }
            set
            {
                fechaInicial = value;
            }
        }

        public DateTime? FechaFinal
        {
            get
            {
                return fechaFinal;
            }
            set
            {
                fechaFinal = value;
            }
        }

        public DateTime? FechaConfirmacion
        {
            get
            {
                return fechaConfirmacion;
            }
            set
            {
                fechaConfirmacion = value;
            }
        }

		public bool Compra
		{
			get
			{
				return compra;
			}
			set
			{
				compra = value;
			}
		}

		public int IdUbicacionProveedor
		{
			get
			{
				return idUbicacionProveedor;
			}
			set
			{
				idUbicacionProveedor = value;
			}
		}

		public string ProveedorCliente
		{
            get
            {
                return proveedorCliente;
            }
            set
            {
                // Null is stored as empty, and the field starts empty, so this property never
                // returns null.
                proveedorCliente = value ?? string.Empty;
            }
		}

		/// <summary>
		/// IdOrden is the only property marked as key, and its getter returns the raw value without
		/// the -1 mapping.
		/// </summary>
		[KeyProperty]
		public int IdOrden
		{
			get
			{
				return idOrden;
			}
			set
			{
				idOrden = value;
			}
		}

		public string Login
		{
			get
			{
				return login;
			}
			set
			{
				login = value;
			}
		}

		public int IdProveedor
		{
			get
			{
				// Same mapping as IdParte: 0 or -5 read as -1, while positive ids pass through.
				return idProveedor > 0 ? idProveedor : -1;
			}
			set
			{
				idProveedor = value;
			}
		}

		public int IdCompania
		{
			get
			{
				return idCompania > 0 ? idCompania : -1;
			}
			set
			{
				idCompania = value;
			}
		}

        public DateTime? FechaEntrega
		{
			get
			{
				return fechaEntrega;
			}
			set
			{
				fechaEntrega = value;
			}
		}

		public string Tipo
		{
			get
			{
				return tipo;
			}
			set
			{
				tipo = value;
			}
		}

		public string NumeroOrden
		{
			get
			{
				// The field has no initializer and only the empty string is tested, so a null
				// number is returned as null, whereas NumeroOrdenProvisional maps null to empty.
				if (numeroOrden == string.Empty)
					return string.Empty;

				return numeroOrden;
			}
			set
			{
				numeroOrden = value;
			}
		}

		public string NumeroOrdenProvisional
		{
			get
			{
				if (numeroOrdenProvisional == null)
					return string.Empty;

				return numeroOrdenProvisional;
			}
			set
			{
				numeroOrdenProvisional = value;
			}
		}

        public DateTime? FechaCreacion
		{
			get
			{
				if (!fechaCreacion.HasValue)
					return null;

				return fechaCreacion;
			}
			set
			{
				// DateTime.MinValue equals default(DateTime), so assigning an unset DateTime reads
				// back as null; any other value, null included, is stored as given.
				if (value == DateTime.MinValue)
					fechaCreacion = null;
				else
					fechaCreacion = value;
			}
		}

		/// <summary>
		/// IdMoneda, IdFormaPago, IdIncoterm, IdUbicacion and IdUbicacionCompania all map any
		/// non-positive value to -1 on read.
		/// </summary>
		public int IdMoneda
		{
			get
			{
				return idMoneda > 0 ? idMoneda : -1;
			}
			set
			{
				idMoneda = value;
			}
		}

		public int IdFormaPago
		{
			get
			{
				return idFormaPago > 0 ? idFormaPago : -1;
			}
			set
			{
				idFormaPago = value;
			}
		}

		public int IdIncoterm
		{
			get
			{
				return idIncoterm > 0 ? idIncoterm : -1;
			}
			set
			{
				idIncoterm = value;
			}
		}

		public int IdUbicacion
		{
			get
			{
				return idUbicacion > 0 ? idUbicacion : -1;
			}
			set
			{
				idUbicacion = value;
			}
		}

		public bool Activo
		{
			get
			{
				return activo;
			}
			set
			{
				activo = value;
			}
		}

		public string Observaciones
		{
			get
			{
				// Null stays in the field but reads as empty; Comments, Proveedor, Moneda,
				// FormaPago, Ubicacion and Incoterm follow the same pattern.
				if (observaciones == null)
					return string.Empty;

				return observaciones;
			}
			set
			{
				observaciones = value;
			}
		}

		public string Comments
		{
			get
			{
				if (comments == null)
					return string.Empty;

				return comments;
			}
			set
			{
				comments = value;
			}
		}

		public string ModoCreacion
		{
			get
			{
				return modoCreacion;
			}
			set
			{
				modoCreacion = value;
			}
		}

		public char TipoOrden
		{
			get
			{
				return tipoOrden;
			}
			set
			{
				tipoOrden = value;
			}
		}

		public char TipoProv
		{
			get
			{
				return tipoProv;
			}
			set
			{
				tipoProv = value;
			}
		}

		public int IdUbicacionCompania
		{
			get
			{
				return idUbicacionCompania > 0 ? idUbicacionCompania : -1;
			}
			set
			{
				idUbicacionCompania = value;
			}
		}			

		/// <summary>
		/// No setter, so outside code cannot change it from its initial empty string; a subclass
		/// can write the protected field, and null then reads as empty.
		/// </summary>
		public string Cliente
		{
			get
			{
				if (cliente == null)
					return string.Empty;

				return cliente;
			}
		}

		public string Proveedor
		{
			get
			{
				if (proveedor == null)
					return string.Empty;

				return proveedor;
			}
			set
			{
				proveedor = value;
			}
		}

		public string Moneda
		{
			get
			{
				if (moneda == null)
					return string.Empty;

				return moneda;
			}
			set
			{
				moneda = value;
			}
		}

		public string FormaPago
		{
			get
			{
				if (formaPago == null)
					return string.Empty;

				return formaPago;
			}
			set
			{
				formaPago = value;
			}
		}

		public string Ubicacion
		{
			get
			{
				if (ubicacion == null)
					return string.Empty;

				return ubicacion;
			}
			set
			{
				ubicacion = value;
			}
		}

		public string Incoterm
		{
			get
			{
				if (incoterm == null)
					return string.Empty;

				return incoterm;
			}
			set
			{
				incoterm = value;
			}
		}

		/// <summary>
		/// Virtual, so a subclass can replace it; this version maps null to empty on both write and
		/// read of nombreUsuario.
		/// </summary>
		public virtual string Comprador
		{
			get
			{
				if (nombreUsuario == null)
					return string.Empty;

				return nombreUsuario;
			}
			set
			{
				if (value == null)
					nombreUsuario = string.Empty;
				else
					nombreUsuario = value;
			}
		}
	
		/// <summary>
		/// XmlIgnore makes XmlSerializer skip the detail list; it starts null, so callers must
		/// check it before iterating.
		/// </summary>
		[XmlIgnore]
		public IList<OrdenDetalle> Detalles
		{
			get
			{
				return detalles;
			}
			set
			{
				detalles = value;
			}
		}

		public string FullDescription
		{
			get
			{
				return fullDescription;
			}
			set
			{
				fullDescription = value;
			}
		}

        public DateTime? LastTransfer
        {
            get
            {
                return lastTransfer;
            }
            set
            {
                lastTransfer = value;
            }
        }

		public bool Service
		{
			get
			{
				return service;
			}
			set
			{
				service = value;
			}
		}

		public int IdCommentBlock
		{
			get
			{
				return idCommentBlock;
			}
			set
			{
				idCommentBlock = value;
			}
		}

		public string SupplierNumber
		{
			get { return supplierNumber; }
			set { supplierNumber = value; }
		}

		public string CompanyLocationNumber { get => companyLocationNumber; set => companyLocationNumber = value; }
		/// <summary>
		/// Null by default, so absence here is null rather than the -1 used by the other id fields.
		/// </summary>
		public int? IdProcessingFile { get => idProcessingFile; set => idProcessingFile = value; }

		#endregion
	}
}
