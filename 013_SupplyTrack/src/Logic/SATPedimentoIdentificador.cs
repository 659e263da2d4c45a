/*
 * Plain data holder linking an IdSATPedimento to an IdSATPedimentoIdentificador, with
 * ClaveIdentificador and three complement strings as public fields, and no logic or validation.
 */
#region Using


#endregion

namespace SupplyTrack.Objects
{
    public class SATPedimentoIdentificador
    {
        int idSATPedimento;

        public int IdSATPedimento
        {
            get { return idSATPedimento; }
            set { idSATPedimento = value; }
        }

        int idSATPedimentoIdentificador;

        public int IdSATPedimentoIdentificador
        {
            get { return idSATPedimentoIdentificador; }
            set { idSATPedimentoIdentificador = value; }
        }

        public string ClaveIdentificador;
        public string Complemento1;
        public string Complemento2;
        public string Complemento3;
    }
}
