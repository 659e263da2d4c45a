/*
 * Carries one record's values as ten properties over private fields (nine strings and one int),
 * with no validation. NumeroPedimento is stored in strRegistro554 and NumeroPatente in
 * strImportador, so a search by field name finds them under those names.
 */
namespace SupplyTrack.Objects
{
	public class Register554
	{
		private string strRegistro554;
		private string strImportador;
		private string strAduana;
		private string strFraccion;
		private string strNumeroPartida;
		private string strIdentificador;
		private string strComplemento1;
		private string strComplemento2;
		private string strComplemento3;
		/// <summary>
		/// IdPartida is an int that starts at 0, while NumeroPartida is kept as a separate string.
		/// Nothing here links the two values.
		/// </summary>
		private int intIdPartida;
		public string NumeroPedimento
		{
			get => strRegistro554;
			set => strRegistro554 = value;
		}

		public string NumeroPatente
		{
			get => strImportador;
			set => strImportador = value;
		}

		public string Aduana
		{
			get => strAduana;
			set => strAduana = value;
		}

		public string Fraccion
		{
			get => strFraccion;
			set => strFraccion = value;
		}

		public string NumeroPartida
		{
			get => strNumeroPartida;
			set => strNumeroPartida = value;
		}

		public string Identificador
		{
			get => strIdentificador;
			set => strIdentificador = value;
		}

		public string Complemento1
		{
			get => strComplemento1;
			set => strComplemento1 = value;
		}

		public string Complemento2
		{
			get => strComplemento2;
			set => strComplemento2 = value;
		}

		public string Complemento3
		{
			get => strComplemento3;
			set => strComplemento3 = value;
		}

		public int IdPartida
		{
			get => intIdPartida;
			set => intIdPartida = value;
		}
	}
}
