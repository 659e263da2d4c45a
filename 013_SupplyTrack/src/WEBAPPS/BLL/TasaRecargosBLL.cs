/*
 * Standalone business class for TasaRecargos records. It is not derived from the generic base and
 * holds no login, mapper or DAL state between calls. Each method builds a fresh TasaRecargosDAL
 * and forwards its argument. Every method except SelectTasaForIdPrepedimento wraps the call in a
 * try that rethrows the caught exception object, so callers see the same exception type the DAL
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class TasaRecargosBLL
    {
        /// <summary>
        /// Looks up by prepedimento id rather than by the record's own id, with no try block around
        /// the call.
        /// </summary>
        public TasaRecargos SelectTasaForIdPrepedimento(int IdPrepedimento)
        { 
            TasaRecargosDAL objTasaRecargosDAL = new TasaRecargosDAL();
            return objTasaRecargosDAL.SelectTasaForIdPrepedimento(IdPrepedimento);
        }
         /// <summary>
         /// The object passed in serves as the filter, and the DAL's list is returned as is.
         /// </summary>
         public IList<TasaRecargos> SelectTasaRecargos(TasaRecargos objTasaRecargos)
         {
             try
             {
                 TasaRecargosDAL objTasaRecargosDAL = new TasaRecargosDAL();
                 return objTasaRecargosDAL.SelectTasaRecargos(objTasaRecargos);
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
        
        public TasaRecargos SelectTasaRecargosById(int IdTasaRecargos)
        {
            try
            {
                TasaRecargosDAL objTasaRecargosDAL = new TasaRecargosDAL();
                return objTasaRecargosDAL.SelectTasaRecargosById(IdTasaRecargos);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         
         /// <summary>
         /// Returns the int the DAL gives for the insert; what that number holds is set in the data
         /// layer.
         /// </summary>
         public int InsertTasaRecargos(TasaRecargos objTasaRecargos)
         {
             try
             {
                 TasaRecargosDAL objTasaRecargosDAL = new TasaRecargosDAL();
                 return objTasaRecargosDAL.InsertTasaRecargos(objTasaRecargos);
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         /// <summary>
         /// Delete and update return nothing, so success is known only by the absence of an
         /// exception.
         /// </summary>
         public void DeleteTasaRecargos(int IdTasaRecargos)
         {
             try
             {
                 TasaRecargosDAL objTasaRecargosDAL = new TasaRecargosDAL();
                 objTasaRecargosDAL.DeleteTasaRecargos(IdTasaRecargos);
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }
         public void UpdateTasaRecargos(TasaRecargos objTasaRecargos)
         {
             try
             {
                 TasaRecargosDAL objTasaRecargosDAL = new TasaRecargosDAL();
                 objTasaRecargosDAL.UpdateTasaRecargos(objTasaRecargos);
             }
             catch (Exception ex)
             {
                 throw ex;
             } 
         }

    }
}
