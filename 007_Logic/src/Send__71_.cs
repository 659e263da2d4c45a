/*
 * Links one seal string to a container as a plain data holder. IdSealXContainer and IdContainer
 * start at -1, strings start empty and Active starts true. Each property reads and writes its
 * protected field directly, with no checks.
 */
namespace SupplyTrack.Objects
{
  public class SealXContainer
    {
        #region Attributes

        protected int idSealXContainer = -1;
        protected int idContainer = -1;
        protected string seal = string.Empty;
        protected bool active = true;
        /// <summary>
        /// These defaults match Container's own registerContainer of -1 and its empty container
        /// string.
        /// </summary>
        protected int registerContainer = -1;
        protected string container = string.Empty;

        #endregion

        #region Constructors

        public SealXContainer() : base() { }

        #endregion       

        #region Public Properties

        public int IdSealXContainer
        {
            get { return idSealXContainer; }
            set { idSealXContainer = value; }
        }

        public int IdContainer
        {
            get { return idContainer; }
            set { idContainer = value; }
        }

        public string Seal
        {
            get { return seal; }
            set { seal = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public int RegisterContainer
        {
            get { return registerContainer; }
            set { registerContainer = value; }
        }

        public string Container
        {
            get { return container; }
            set { container = value; }
        }

        #endregion
    }
}
