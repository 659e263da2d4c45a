/*
 * Holds one record as three mutable values, two integer identifiers and a boolean flag, each read
 * and written through a plain property over its backing field.
 */
namespace SupplyTrack.Objects

{
    public class ValoracionDistinta
    {
        /// <summary>
        /// The backing fields are protected, so a derived class can change them directly without
        /// going through the properties.
        /// </summary>
        protected int _idValoracionDistinta;
        protected int _idPrepedimento;
        protected bool _baseGravable;

        public int IdValoracionDistinta
        {
            get { return _idValoracionDistinta; }
            set { _idValoracionDistinta = value; }
        }
        public int IdPrepedimento
        {
            get { return _idPrepedimento; }
            set { _idPrepedimento = value; }
        }
        public bool BaseGravable
        {
            get { return _baseGravable; }
            set { _baseGravable = value; }
        }
    }
}
