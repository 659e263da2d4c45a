namespace SupplyTrack.Objects
{
	#region Catalogos

    /// <summary>
    /// Modo de transporte del Catálogo
    /// </summary>
    public class CatTransportMode : Catalog
    {
        public CatTransportMode() { }
    }

    /// <summary>
    /// Clase para manejar el Catálago de Anexos.
    /// </summary>
    public class CatAnnexe : Catalog
    {
        /// <summary>
        /// Propiedad para conseguir y darle valor a la propiedad protegida IdCatalogo
        /// </summary>
        public int IdCatalogo
        {
            get { return idCatalogo; }
            set { idCatalogo = value; }
        }

        /// <summary>
        /// Propiedad para conseguir y darle valor a la propiedad protegida AnnexType
        /// </summary>
        public string AnnexType
        {
            get { return annexType; }
            set { annexType = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Propiedad para conseguir y darle valor a la propiedad protegida de tipo de Detalle
        /// </summary>
        public string TipoDetalle
        {
            get { return string.IsNullOrEmpty(tipoDetalle) ? string.Empty : tipoDetalle; }
            set { tipoDetalle = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }

        /// <summary>
        /// Propiedad para conseguir y darle valor a la propiedad protegida de tipo de Clasificación.
        /// </summary>
        public string Clasificacion
        {
            get { return string.IsNullOrEmpty(clasificacion) ? string.Empty : clasificacion; }
            set { clasificacion = string.IsNullOrEmpty(value) ? string.Empty : value; }
        }
        
        protected string tipoDetalle = string.Empty;
        protected string clasificacion = string.Empty;
        protected string annexType = string.Empty;
        protected int idCatalogo = -1;
    }
	#endregion
}
