using System;

namespace SupplyTrack.Objects {
	/// <summary>
	/// Clase que almacena las propiedades de la factura cargada del CFD
	/// </summary>
	public class LoadCFDI {
		/// <summary>
		/// Propiedad pública que almacena el Login del usuario que efectúa la carga del CFD
		/// </summary>
		public string Login {
			get { return login; }
			set { login = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena la razón social del proveedor del CFD
		/// </summary>
		public string Supplier {
			get { return supplier; }
			set { supplier = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena la razón social de la compañia receptora del CFD
		/// </summary>
		public string Company {
			get { return company; }
			set { company = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el número de factura que emitió el proveedor al CFD
		/// </summary>
		public string InvoiceNumber {
			get { return invoiceNumber; }
			set { invoiceNumber = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena la fecha en que se emitió la factura del CFD
		/// </summary>
		public DateTime Date {
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena la clave de la moneda utilizada para el cobro del CFD
		/// </summary>
		public string Currency {
			get { return currency; }
			set { currency = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el domicilio completo del proveedor del CFD, excepto país y estado
		/// </summary>
		public string Addres {
			get { return address; }
			set { address = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el país del domicilio del proveedor del CFD
		/// </summary>
		public string Country {
			get { return country; }
			set { country = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el estado del domicilio del proveedor del CFD
		/// </summary>
		public string State {
			get { return state; }
			set { state = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena la ciudad del domicilio del proveedor del CFD
		/// </summary>
		public string City {
			get { return city; }
			set { city = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el código postal del domicilio del proveedor del CFD
		/// </summary>
		public string ZipCode {
			get { return zipCode; }
			set { zipCode = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el monto total de la factura del CFD
		/// </summary>
		public decimal Total {
			get { return total; }
			set { total = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el subtotal antes de impuestos de la factura del CFD
		/// </summary>
		public decimal SubTotal {
			get { return subtotal; }
			set { subtotal = value; }
		}

		/// <summary>
		/// Propiedad pública que almacena el identificador de la factura que se cargó
		/// </summary>
		public int intIdInvoice {
			get { return idInvoice; }
			set { idInvoice = value; }
		}

		/// <summary>
		/// Propiedad pública que indica si el proceso fue correcto
		/// </summary>
		public bool Ok {
			get { return ok; }
			set { ok = value; }
		}

		/// <summary>
		/// Propiedad pública que fecha en la que se registro la facturación automática del CFD
		/// </summary>
		public DateTime DateTransfer {
			get { return dateTransfer; }
			set { dateTransfer = value; }
		}


		/// <summary>
		/// Propiedad pública que almacena el Log de la fallando al cargar el CFD
		/// </summary>
		public string Log {
			get { return log; }
			set { log = value; }
		}


		/// <summary>
		/// Variable protegida que almacena el pdentificador del registro de la carga de un CFD
		/// </summary>
		protected int idInvoiceCFD = -1;

		/// <summary>
		/// Variable protegida que almacena el Login del usuario que efectúa la carga del CFD
		/// </summary>
		protected string login = string.Empty;

		/// <summary>
		/// Variable protegida que almacena la razón social del proveedor del CFD
		/// </summary>
		protected string supplier = string.Empty;

		/// <summary>
		/// Variable protegida que almacena la razón social de la compañia receptora del CFD
		/// </summary>
		protected string company = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el número de factura que emitió el proveedor al CFD
		/// </summary>
		protected string invoiceNumber = string.Empty;

		/// <summary>
		/// Variable protegida que almacena la fecha en que se emitió la factura del CFD
		/// </summary>
		protected DateTime date;

		/// <summary>
		/// Variable protegida que almacena la clave de la moneda utilizada para el cobro del CFD
		/// </summary>
		protected string currency = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el domicilio completo del proveedor del CFD, excepto país y estado
		/// </summary>
		protected string address = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el país del domicilio del proveedor del CFD
		/// </summary>
		protected string country = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el estado del domicilio del proveedor del CFD
		/// </summary>
		protected string state = string.Empty;

		/// <summary>
		/// Variable protegida que almacena la ciudad del domicilio del proveedor del CFD
		/// </summary>
		protected string city = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el código postal del domicilio del proveedor del CFD
		/// </summary>
		protected string zipCode = string.Empty;

		/// <summary>
		/// Variable protegida que almacena el monto total de la factura del CFD
		/// </summary>
		protected decimal total = 0;

		/// <summary>
		/// Variable protegida que almacena el subtotal antes de impuestos de la factura del CFD
		/// </summary>
		protected decimal subtotal = 0;

		/// <summary>
		/// Variable protegida que almacena el identificador de la factura que se cargó
		/// </summary>
		protected int idInvoice = -1;

		/// <summary>
		/// Variable protegida que almacena el estatus de la carga de la factura, si ok es false la factura no se cargo
		/// </summary>
		protected bool ok;

		/// <summary>
		/// Variable protegida que almacena la fecha en que se registro la facturación automática del CFD
		/// </summary>
		protected DateTime dateTransfer;

		/// <summary>
		/// Variable protegida que almacena el Log de la fallando al cargar el CFD
		/// </summary>
		protected string log = null;
	}
}
