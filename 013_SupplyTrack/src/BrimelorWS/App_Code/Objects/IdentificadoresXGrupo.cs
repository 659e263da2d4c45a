/*
 * Data holder that ties an identifier to a material group and carries three free-text complements,
 * a culture, a description and an IdClavePedimento value. Every property passes its value straight
 * to its field, with no validation or change tracking, so callers may store negatives, zero, empty
 * strings or null. Integer ids start at -1 and strings start at null until they are assigned.
 */
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Descripción breve de IdentificadoresXGrupo
	/// </summary>
	public class IdentificadoresXGrupo
	{
        /// <summary>
        /// Identificadores Por Grupo
        /// </summary> 
        protected int idIdentificadoresXMaterialGroup = -1;
        /// <summary>
        /// Identificador de grupo de material
        /// </summary>
        protected int idMaterialGroup = -1;
        /// <summary>
        /// Identificador
        /// </summary>
        protected int idIdentificador = -1;
        /// <summary>
        /// Complemento 1
        /// </summary>
        protected string complemento1;
        /// <summary>
        /// Complemento 2
        /// </summary>
        protected string complemento2;
        /// <summary>
        /// Complemento 3
        /// </summary>
        protected string complemento3;
        /// <summary>
        /// Abreviatura
        /// </summary>
        string identificador;
        /// <summary>
        /// Unlike the protected fields above, these and identificador are private, so subclasses
        /// reach them only through the properties. culture and descripcion have no initializer, so
        /// they stay null until set.
        /// </summary>
        string culture;
        string descripcion;
        /// <summary>
        /// The -1 default matches the other id fields, so an unassigned key reads as -1 and not 0.
        /// </summary>
        int idClavePedimento = -1;

        #region GETTERS-SETTERS

        /// <summary>
        /// Identificadores Por material group
        /// </summary> 
        public int IdIdentificadoresXMaterialGroup
        {
            // The backing field is protected, so a subclass can change it directly and this getter
            // may return a value that never passed through the setter.
            get
            {
                return idIdentificadoresXMaterialGroup;
            }
            set
            {
                idIdentificadoresXMaterialGroup = value;
            }
        }
        /// <summary>
        /// Material Group
        /// </summary> 
        public int IdMaterialGroup
        {
            // -1 here means no material group has been assigned yet, because the field starts at
            // that value.
            get
            {
                return idMaterialGroup;
            }
            set
            {
                idMaterialGroup = value;
            }
        }

        /// <summary>
        /// Identificador
        /// </summary>
        public int IdIdentificador
        {
            // Returns -1 until an identifier id is set, because the protected field is initialized
            // that way.
            get
            {
                return idIdentificador;
            }
            set
            {
                idIdentificador = value;
            }
        }

        /// <summary>
        /// Complemento 1
        /// </summary>
        public string Complemento1
        {
            // Returns null until set. The setter stores null and empty strings exactly as given,
            // with no trimming, and the same holds for Complemento2 and Complemento3.
            get
            {
                return complemento1;
            }
            set
            {
                complemento1 = value;
            }
        }

        /// <summary>
        /// Complemento 2
        /// </summary>
        public string Complemento2
        {
            get
            {
                return complemento2;
            }
            set
            {
                complemento2 = value;
            }
        }

        /// <summary>
        /// Complemento 3
        /// </summary>
        public string Complemento3
        {
            get
            {
                return complemento3;
            }
            set
            {
                complemento3 = value;
            }
        }

        /// <summary>
        /// Identificador
        /// </summary>
        public string Identificador
		{
			// Returns null until assigned. Its value is independent of IdIdentificador, and
			// neither setter updates the other.
			get
			{
				return identificador;
			}
			set
			{
				identificador = value;
			}
		}

        /// <summary>
        /// No culture format is enforced, so any string, including null, is stored as given.
        /// </summary>
        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }

        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                descripcion = value;
            }
        }

        /// <summary>
        /// The setter accepts any integer. Only the initial -1 marks the key as unassigned.
        /// </summary>
        public int IdClavePedimento
        {
            get { return idClavePedimento; }
            set { idClavePedimento = value; }
        }

        #endregion
    }
}
