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
    /// Clase DefaultPaymentType corresponde a la capa de negocios (BLL) de la tabla SYNC_DefaultPaymentType
    /// </summary>
    public class DefaultPaymentTypeBLL : global::SupplyTrack.BLL.GenericBLL<DefaultPaymentType, DefaultPaymentTypeDAL, System.Int32, DefaultPaymentType>
    {
        #region Constructor

        /// <summary>
        /// constructor de la clase DefaultPaymentTypeBLL
        /// </summary>
        /// <param name="li">Información dl usuario actual</param>
        public DefaultPaymentTypeBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion        

        
        /// <summary>
        /// Obtiene el registro de la tabla SYNC_DefaultPaymentType de un pedimento en especifico
        /// </summary>
        /// <param name="IdPedimento">El ID del pedimento.</param>
        /// <returns>EL Elemento de la tabla SYNC_DefaultPaymentType</returns>
        public DefaultPaymentType SelectDefaultPaymentTypeByIdPedimento(int IdPedimento)
        {
            DefaultPaymentTypeDAL objDefaultPaymentTypeDAL = new DefaultPaymentTypeDAL();
            return objDefaultPaymentTypeDAL.SelectDefaultPaymentTypeByIdPedimento(IdPedimento);
        }
        
    }
}
