/*
 * Wraps the customs clearance DAL: inserts, deletes and updates are forwarded one to one, and
 * ObtenerDesaduanamiento runs one of two stored procedures through DataSetHelper. Some methods
 * reuse the objCustomsClearance field, while others create a new DAL for each call. No method here
 * opens a transaction or logs errors. The try/catch blocks only rethrow, so every exception
 * reaches the caller.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Data;

namespace SupplyTrack.BLL
{
    public class CustomsClearanceBLL
    {
        #region properties
        /// <summary>
        /// Created together with the BLL and reused for its lifetime by
        /// GetDesaduanamientoByIdRemesa, both typed Obtener methods, UpdateSameDodaDifDate and the
        /// partial-shipment insert.
        /// </summary>
        CustomsClearanceDAL objCustomsClearance = new CustomsClearanceDAL();
        #endregion


        /// <summary>
        /// The consolidado flag picks the stored procedure. The raw SqlParameter array is passed
        /// through unchanged, so its names must match that procedure. The connection string comes
        /// from ApplicationSettings, not from a login.
        /// </summary>
        public System.Data.DataSet ObtenerDesaduanamiento(System.Data.SqlClient.SqlParameter[] parameters, bool consolidado)
        {
            try
            {
                if (consolidado)
                    return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetDesaduanamientoConsolidadoInfo", parameters);
                else
                { return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.GetDesaduanamientoNoConsolidadoInfo", parameters); }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region InsertDesaduanamientoXRemesa

        /// <summary>
        /// Virtual, like the other insert and update methods here, so a subclass can replace it.
        /// Any exception from the DAL reaches the caller.
        /// </summary>
        public virtual void InsertDesaduanamientoXRemesa(CustomsClearance obj)
        {
            CustomsClearanceDAL objDao = new CustomsClearanceDAL();
            try
            {
                objDao.InsertDesaduanamientoXRemesa(obj);
            }
            catch (SupplyTrackException ex)
            {
                
                throw ex;
            }
        }

        #endregion

        #region InsertDesaduanamientoXPrepedimento

        public virtual void InsertDesaduanamientoXPrepedimento(CustomsClearance obj)
        {
            CustomsClearanceDAL objDao = new CustomsClearanceDAL();
            try
            {
                objDao.InsertDesaduanamientoXPrepedimento(obj);
            }
            catch (SupplyTrackException ex)
            {
                
                throw ex;
            }
        }

        #endregion

        #region InsertDesaduanamientoXDODA

        /// <summary>
        /// Same pattern as the Remesa and Prepedimento inserts, only a different DAL call.
        /// </summary>
        public virtual void InsertDesaduanamientoXDODA(CustomsClearance obj)
        {
            CustomsClearanceDAL objDao = new CustomsClearanceDAL();
            try
            {
                objDao.InsertDesaduanamientoXDODA(obj);
            }
            catch (SupplyTrackException ex)
            {
                
                throw ex;
            }
        }

        #endregion

        #region DeleteDesaduanamientoById

        /// <summary>
        /// Takes the whole CustomsClearance object; the DAL picks the id it deletes by.
        /// </summary>
        public void DeleteDesaduanamientoById(CustomsClearance obj)
        {

            CustomsClearanceDAL objDao = new CustomsClearanceDAL();

            objDao.DeleteDesaduanamientoById(obj);
        }

        #endregion

        #region DeleteMultipleDesaduanamientoByIdRemesa

        /// <summary>
        /// Takes a string rather than an int. The string is handed to the DAL unchanged, so any
        /// format it needs is set there.
        /// </summary>
        public void DeleteMultipleDesaduanamientoByIdRemesa(string obj)
        {

            CustomsClearanceDAL objDao = new CustomsClearanceDAL();

            objDao.DeleteMultipleDesaduanamientoByIdRemesa(obj);
        }

        #endregion

        #region GetDesaduanamientoByIdRemesa

        /// <summary>
        /// Uses the shared DAL field instead of a new instance.
        /// </summary>
        public virtual IList<CustomsClearance> GetDesaduanamientoByIdRemesa(int idremesa)
        {
            return objCustomsClearance.GetDesaduanamientoByIdRemesa(idremesa);
        }

        #endregion

        #region DeleteDesaduanamientoByIdRemesa


        /// <summary>
        /// Deletes by Remesa id, while DeleteDesaduanamientoByIdDodaDes below deletes by DODA id.
        /// </summary>
        public void DeleteDesaduanamientoByIdRemesa(int DeleteIdRemesa)
        {

            CustomsClearanceDAL objDao = new CustomsClearanceDAL();

            objDao.DeleteDesaduanamientoByIdRemesa(DeleteIdRemesa);
        }

        #endregion

        #region DeleteDesaduanamientoByIdDodaDes


        public void DeleteDesaduanamientoByIdDodaDes(int IdDodaDes)
        {

            CustomsClearanceDAL objDao = new CustomsClearanceDAL();

            objDao.DeleteDesaduanamientoByIdDodaDes(IdDodaDes);
        }

        #endregion

        #region Delete Multiple Desaduanamiento

        /// <summary>
        /// Like the Remesa variant, takes a string that is passed unchanged to the DAL.
        /// </summary>
        public void DeleteMultipleDesaduanamientoById(string obj)
        {
            //Data Layer
            CustomsClearanceDAL objCustomsClearanceDAL = new CustomsClearanceDAL();

            objCustomsClearanceDAL.DeleteMultipleDesaduanamientoById(obj);
        }

        #endregion

        #region UpdateFechaDesaduanamiento

        public virtual void UpdateFechaDesaduanamiento(CustomsClearance obj)
        {
            CustomsClearanceDAL objDao = new CustomsClearanceDAL();
            try
            {
                objDao.UpdateFechaDesaduanamiento(obj);
            }
            catch (SupplyTrackException ex)
            {
                
                throw ex;
            }
        }

        #endregion

        #region ObtenerDesaduanamiento

        /// <summary>
        /// Returns typed lists through the DAL with CustomsClearenceParams, unlike
        /// ObtenerDesaduanamiento, which returns a DataSet.
        /// </summary>
        public virtual IList<CustomsClearance> ObtenerDesaduanamientoNoConsolidado(CustomsClearenceParams parameters)
        {
            return objCustomsClearance.ObtenerDesaduanamientoNoConsolidado(parameters);
        }

        public virtual IList<CustomsClearance> ObtenerDesaduanamientoConsolidado(CustomsClearenceParams parameters)
        {
            return objCustomsClearance.ObtenerDesaduanamientoConsolidado(parameters);
        }

        /// <summary>
        /// Forwarded to the shared DAL field with its single int argument.
        /// </summary>
        public void UpdateSameDodaDifDate(int ids)
        {
            objCustomsClearance.UpdateSameDodaDifDate(ids);
        }
        #endregion

        /// <summary>
        /// Also uses the shared DAL field and has no try block.
        /// </summary>
        public void InsertDesaduanamientoXPartialShipment(CustomsClearance obj)
        {
            objCustomsClearance.InsertDesaduanamientoXPartialShipment(obj);
        }


    }//End of Class
}//End of Namespace
