/*
 * Holds one container's data as get/set properties over protected fields, with no logic or checks
 * of its own. Int keys start at -1. Optional links to other records are nullable ints that start
 * as null. Strings start empty rather than null. Each property reads or writes its field directly,
 * so a derived class can change the fields without going through the properties.
 */
using System; 
namespace SupplyTrack.Objects 
{ 	
	public class Container  
	{
        #region Attributes

        /// <summary>
        /// Starts at -1 rather than 0, but the setter takes any int, so -1 can also be stored
        /// later.
        /// </summary>
        protected int idContainer = -1;
        protected int? idDODA = null;
        protected int? idRemesa = null;
        /// <summary>
        /// The field has a double r and backs the lower-case property container.
        /// </summary>
        protected string containerr = string.Empty;
        protected bool active = true;
        /// <summary>
        /// The field Seal, capitalised, backs the lower-case property seal, which is the reverse of
        /// the casing used by the other pairs here.
        /// </summary>
        protected string Seal = string.Empty;
        protected int? idShippingNotice = null;
        protected int? idPartialShipment = null;
        protected int? idCargoRelease = null;
        protected int? idFacturaXPrepedimento = null;
        protected int? idCargoOrder = null;
        protected int? idAVCDetail = null;
        protected int? idContainerType = null;
        protected string nombre = string.Empty;
        protected string culture = string.Empty;
        /// <summary>
        /// Like idContainer, this starts at -1 instead of being nullable.
        /// </summary>
        protected int registerContainer = -1;

        #endregion

        #region Constructors

        public Container()
            : base()
        {
        }

        #endregion

        #region Public Properties

        public int IdContainer
        {
            get { return idContainer; }
            set { idContainer = value; }
        }

        public int? IdDODA
        {
            get { return idDODA; }
            set { idDODA = value; }
        }

        public int? IdRemesa
        {
            get { return idRemesa; }
            set { idRemesa = value; }
        }

        /// <summary>
        /// This returns whatever was last set, which can be null even though the field starts
        /// empty.
        /// </summary>
        public string container
        {
            get { return containerr; }
            set { containerr = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public string seal
        {
            get { return Seal; }
            set { Seal = value; }
        }

        public int? IdShippingNotice
        {
            get { return idShippingNotice; }
            set { idShippingNotice = value; }
        }

        public int? IdPartialShipment
        {
            get { return idPartialShipment; }
            set { idPartialShipment = value; }
        }

        public int? IdCargoRelease
        {
            get { return idCargoRelease; }
            set { idCargoRelease = value; }
        }

        public int? IdFacturaXPrepedimento
        {
            get { return idFacturaXPrepedimento; }
            set { idFacturaXPrepedimento = value; }
        }

        public int? IdContainerType
        {
            get { return idContainerType; }
            set { idContainerType = value; }
        }

        public string Nombre
        {
            get { return nombre; }
            set { nombre = value; }
        }
        /// <summary>
        /// String and string are the same type, so this behaves like the other string properties.
        /// </summary>
        public String Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        public int RegisterContainer
        {
            get { return registerContainer; }
            set { registerContainer = value; }
        }

        public int? IdCargoOrder
        {
            get { return idCargoOrder; }
            set { idCargoOrder = value; }
        }

        public int? IdAVCDetail
        {
            get { return idAVCDetail; }
            set { idAVCDetail = value; }
        }

        #endregion
    }
}
