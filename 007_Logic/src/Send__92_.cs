/*
 * Holds one PedimentoUSA record as get/set properties over protected fields. Four int keys start
 * at -1, Value starts null, the other strings start empty and Active starts true. IdPedimentoType
 * holds a key while PedimentoType and DescripcionPedType carry text beside it, and nothing here
 * keeps the key and the texts in agreement.
 */
using System; 

namespace SupplyTrack.Objects
{
    public class PedimentoUSA
    {
        #region Attributes

        protected int idPedimentoUSA = -1;
        /// <summary>
        /// Unlike Container.IdDODA, this is a plain int, so "no link" can only be shown by a value
        /// such as the -1 default.
        /// </summary>
        protected int idDODA = -1;
        protected int idAVC = -1;
        protected int idPedimentoType = -1;
        /// <summary>
        /// Unlike the other strings, this starts null, so Value returns null until it is set and
        /// callers should check for null, not only for empty.
        /// </summary>
        protected string valuee = null;
        protected string pedimentoType = string.Empty;
        protected string culture = string.Empty;
        protected string descripcionPedType = string.Empty;
        protected bool active = true;

        #endregion

        #region Constructors

        public PedimentoUSA() : base() { }

        #endregion

        #region Public Properties

        public int IdPedimentoUSA
        {
            get { return idPedimentoUSA; }
            set { idPedimentoUSA = value; }
        }

        public int IdDODA
        {
            get { return idDODA; }
            set { idDODA = value; }
        }

        public int IdAVC
        {
            get { return idAVC; }
            set { idAVC = value; }
        }

        public int IdPedimentoType
        {
            get { return idPedimentoType; }
            set { idPedimentoType = value; }
        }

        public String Value
        {
            get { return valuee; }
            set { valuee = value; }
        }

        public String PedimentoType
        {
            get { return pedimentoType; }
            set { pedimentoType = value; }
        }

        public String Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public String DescripcionPedType
        {
            get { return descripcionPedType; }
            set { descripcionPedType = value; }
        }
        #endregion
    }
}
