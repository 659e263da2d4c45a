/*
 * Data holder linking a pedimento number to a transport identifier and seal. IdPrepedimento and
 * IdR516 are nullable ints, so they stay null until assigned instead of defaulting to 0.
 */
namespace SupplyTrack.Objects
{
	public class Register516
	{
		string numero_pedimento;
		string identificador_transporte;
		string seal;
		int? idPrepedimento;
		int? idR516;

		public string NumeroPedimento
		{
			get { return numero_pedimento; }
			set { numero_pedimento = value; }
		}

		public string IdentificadorTransporte
		{
			get { return identificador_transporte; }
			set { identificador_transporte = value; }
		}

		public string Seal
		{
			get { return seal; }
			set { seal = value; }
		}

		public int? IdPrepedimento
		{
			get { return idPrepedimento; }
			set { idPrepedimento = value; }
		}

		public int? IdR516
		{
			get { return idR516; }
			set { idR516 = value; }
		}
	}
}
