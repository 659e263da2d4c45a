
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objeto PartXBuyer.
    /// </summary>
    [SupplyTrackTable("ST_PartXBuyer")]
    public class PartXBuyer : Generic
    {
        #region Atributos

        /// <summary>
        /// Username del Planificador que está ligado a la parte.
        /// </summary>
        protected string login = string.Empty;
        /// <summary>
        /// Username del Planificador que está ligado a la parte.
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }
        /// <summary>
        /// Id de parte del InventoryEngine que puede ser comprada por el planificador.
        /// </summary>
        protected int idParteProveedor = -1;
        /// <summary>
        /// Id de parte del InventoryEngine que puede ser comprada por el planificador.
        /// </summary>
        public int IdParteProveedor
        {
            get { return idParteProveedor; }
            set { idParteProveedor = value; }
        }

        #endregion
    }
}
