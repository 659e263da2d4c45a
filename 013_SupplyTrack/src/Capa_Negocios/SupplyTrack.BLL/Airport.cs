namespace SupplyTrack.BLL
{
    #region Headers

    #region System

    #endregion

    #region Project
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using SupplyTrack.Resources;

    using SupplyTrack.BLL;
    using SupplyTrack.Shared;
using System.Linq; using System;
    #endregion

    #endregion

    /// <summary>
    /// Clase Airport corresponde a la capa de negocios (BLL) de la tabla SYNC_Airport
    /// </summary>
    public class AirportBLL : GenericBLL<Airport, AirportDAL, System.Int32, Objects.AirportFinder>
    {
        /// <summary>
        /// constructor de la clase AirportBLL
        /// </summary>
        /// <param name="li">Información dl usuario actual</param>
        public AirportBLL(LoginInfo li)
            : base(li)
        {
        }
    }
}
