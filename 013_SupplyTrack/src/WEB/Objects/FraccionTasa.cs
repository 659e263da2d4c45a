/*
 * Holds ids, a string, a double and a nullable text as plain get/set properties over protected
 * fields, with nothing checked or converted.
 */
namespace SupplyTrack.Objects
{
    public class FraccionTasa
    {
        public FraccionTasa()
        {
        }

        public int IdFraccion
        {
            get { return idFraccion; }
            set { idFraccion = value; }
        }
        /// <summary>
        /// Ids start at -1 to mark them unset, and IdPaisT and IdSector do the same.
        /// </summary>
        protected int idFraccion = -1;

        public int IdPais
        {
            get { return idPais; }
            set { idPais = value; }
        }
        protected int idPais = -1;

        public string Fraccion_Number
        {
            get { return fraccion_Number; }
            set { fraccion_Number = value; }
        }
        protected string fraccion_Number = string.Empty;

        public double Tasa
        {
            get { return tasa; }
            set { tasa = value; }
        }
        /// <summary>
        /// A double, so a value such as 0.1 is stored approximately; the default is 0.
        /// </summary>
        protected double tasa = 0;

        public int IdPaisT
        {
            get { return idPaisT; }
            set { idPaisT = value; }
        }
        protected int idPaisT = -1;

        public int IdSector
        {
            get { return idSector; }
            set { idSector = value; }
        }
        protected int idSector = -1;

        public string Complemento1
        {
            get { return complemento1; }
            set { complemento1 = value; }
        }
        /// <summary>
        /// Explicitly null, unlike Fraccion_Number, which starts as an empty string.
        /// </summary>
        protected string complemento1 = null;
    }
}
