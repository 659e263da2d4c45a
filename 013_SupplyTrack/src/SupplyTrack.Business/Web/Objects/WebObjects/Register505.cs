/*
 * Flat data holder for one invoice record tied to a pedimento: pedimento, patente and aduana
 * numbers, invoice number and date, billing term and currency, amounts and factors, supplier
 * identity and address, and codes such as COVE and CFDI. All properties are plain get and set with
 * no validation, conversion or derived values, so any formatting or arithmetic happens in the code
 * that fills or reads it.
 */
namespace SupplyTrack.Objects
{
	public class Register505
	{
		string numero_pedimento;
		string numero_patente;
		string aduana;
		/// <summary>
		/// The invoice date is a string, so nothing here parses it or checks its format; readers
		/// must parse it themselves.
		/// </summary>
		string fecha_factura;
		string numero_factura;
		string terminoFacturacion;
		string monedaFacturacion;
		/// <summary>
		/// Decimal amounts default to 0 when never set, so an unset value looks the same as a real
		/// zero; the same holds for total, factorMoneda and noIncrementables.
		/// </summary>
		decimal valorDolar;
		decimal total;
		string pais;
		string entidadFederativa;
		string rfc;
		/// <summary>
		/// Despite its name, this is the backing field of RazonSocial; no property is called
		/// FirstName.
		/// </summary>
		string firstName;
		string calle;
		string intNumber;
		string extNumber;
		string cp;
		string ciudad;
		string idProveedor;
		string neighborhood;
		/// <summary>
		/// A char never assigned holds '\0'.
		/// </summary>
		char vinculacion;
		decimal factorMoneda;
		/// <summary>
		/// Stored as an int, unlike the decimal amount fields, so a fractional value cannot be held
		/// here.
		/// </summary>
		int incrementablesINCOTERM;
		string cove;
		decimal noIncrementables;
		string cfdi;
        /// <summary>
        /// Separate from numero_factura; setting NumeroFactura does not change NumFactura_fAA or
        /// the reverse.
        /// </summary>
        string numFactura_fAA;

		public string NumeroPedimento
		{
			get { return numero_pedimento; }
			set { numero_pedimento = value; }
		}

		public string NumeroPatente
		{
			get { return numero_patente; }
			set { numero_patente = value; }
		}

		public string Aduana
		{
			get { return aduana; }
			set { aduana = value; }
		}

		public string FechaFactura
		{
			get { return fecha_factura; }
			set { fecha_factura = value; }
		}

		public string NumeroFactura
		{
			get { return numero_factura; }
			set { numero_factura = value; }
		}

		public string TerminoFacturacion
		{
			get { return terminoFacturacion; }
			set { terminoFacturacion = value; }
		}

		public string MonedaFacturacion
		{
			get { return monedaFacturacion; }
			set { monedaFacturacion = value; }
		}

		public decimal ValorDolar
		{
			get { return valorDolar; }
			set { valorDolar = value; }
		}

		public decimal Total
		{
			get { return total; }
			set { total = value; }
		}

		public string Pais
		{
			get { return pais; }
			set { pais = value; }
		}

		public string EntidadFederativa
		{
			get { return entidadFederativa; }
			set { entidadFederativa = value; }
		}

		public string RFC
		{
			get { return rfc; }
			set { rfc = value; }
		}

		public string RazonSocial
		{
			get { return firstName; }
			set { firstName = value; }
		}

		public string Calle
		{
			get { return calle; }
			set { calle = value; }
		}

		public string IntNumber
		{
			get { return intNumber; }
			set { intNumber = value; }
		}

		public string ExtNumber
		{
			get { return extNumber; }
			set { extNumber = value; }
		}

		public string CP
		{
			get { return cp; }
			set { cp = value; }
		}

		public string Ciudad
		{
			get { return ciudad; }
			set { ciudad = value; }
		}

		public string IDProveedor
		{
			get { return idProveedor; }
			set { idProveedor = value; }
		}

		public string Neighborhood
		{
			get { return neighborhood; }
			set { neighborhood = value; }
		}

		public char Vinculacion
		{
			get { return vinculacion; }
			set { vinculacion = value; }
		}

		public decimal FactorMoneda
		{
			get { return factorMoneda; }
			set { factorMoneda = value; }
		}

		public int IncrementablesINCOTERM
		{
			get { return incrementablesINCOTERM; }
			set { incrementablesINCOTERM = value; }
		}

		public string COVE
		{
			get { return cove; }
			set { cove = value; }
		}

		public decimal NoIncrementables
		{
			get { return noIncrementables; }
			set { noIncrementables = value; }
		}

		public string CFDI
		{
			get { return cfdi; }
			set { cfdi = value; }
		}

		public string NumFactura_fAA
		{
			get { return numFactura_fAA; }
			set { numFactura_fAA = value; }
		}
	}
}
