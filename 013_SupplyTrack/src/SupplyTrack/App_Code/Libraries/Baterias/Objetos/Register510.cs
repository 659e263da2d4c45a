/*
 * Carries one record's values as seven properties, each reading and writing its own private field,
 * with no validation or conversion. Property names differ from field names: NumeroPedimento is
 * stored in strRegistro510 and NumeroPatente in strImportador.
 */
namespace SupplyTrack.Objects
{
	public class Register510
	{
		private string strRegistro510;
		private string strImportador;
		private string strAduana;
		private int intCodigoAduana;
		private int intFormaPago;
		/// <summary>
		/// Importe is an int, so it holds whole numbers only, and like the other int members it
		/// reads as 0 until set.
		/// </summary>
		private int intImporte;
		private int intSecContribucion;
		public string NumeroPedimento
		{
			get => strRegistro510;
			set => strRegistro510 = value;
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

		public int CodigoAduana
		{
			get => intCodigoAduana;
			set => intCodigoAduana = value;
		}

		public int FormaPago
		{
			get => intFormaPago;
			set => intFormaPago = value;
		}

		public int Importe
		{
			get => intImporte;
			set => intImporte = value;
		}

		public int SecContribucion
		{
			get => intSecContribucion;
			set => intSecContribucion = value;
		}
	}
}
