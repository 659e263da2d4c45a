using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class TransferenciaSAAIM3BLL
    {
        /// <summary>
        /// metodo que actualiza SP InsertRegistro502
        /// </summary>
        /// <param name="objRegister502"></param>
        /// <returns>objRegister502</returns>
        public int InsertRegistro502(Register502 objRegister502)
        {
            TransferenciaSAAIM3DAL transferencia = new TransferenciaSAAIM3DAL();
            try
            {
                return transferencia.InsertRegistro502(objRegister502);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// metodo que actualiza SP InsertRegistro504
        /// </summary>
        /// <param name="objRegister504"></param>
        /// <returns>objRegister504</returns>
        public int InsertRegistro504(Register504 objRegister504)
        {
            TransferenciaSAAIM3DAL transferencia = new TransferenciaSAAIM3DAL();
            try
            {
                return transferencia.InsertRegistro504(objRegister504);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// metodo que actualiza SP InsertRegistro516
        /// </summary>
        /// <param name="objRegister516"></param>
        /// <returns>objRegister516</returns>
        public int InsertRegistro516(Register516 objRegister516)
        {
            TransferenciaSAAIM3DAL transferencia = new TransferenciaSAAIM3DAL();
            try
            {
                return transferencia.InsertRegistro516(objRegister516);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SelectRegistro502ByIdPrepedimento. Método para obtener los registros 502 del prepedimento 
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public IList<Register502> SelectRegistro502ByIdPrepedimento(int idPrepedimento)
        {
            TransferenciaSAAIM3DAL transferencia = new TransferenciaSAAIM3DAL();
            try
            {
                return transferencia.SelectRegistro502ByIdPrepedimento(idPrepedimento);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SelectRegistro504ByIdPrepedimento. Método para obtener los registros 504 del prepedimento 
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public IList<Register504> SelectRegistro504ByIdPrepedimento(int idPrepedimento)
        {
            TransferenciaSAAIM3DAL transferencia = new TransferenciaSAAIM3DAL();
            try
            {
                return transferencia.SelectRegistro504ByIdPrepedimento(idPrepedimento);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SelectRegistro516ByIdPrepedimento. Método para obtener los registros 516 del prepedimento 
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public IList<Register516> SelectRegistro516ByIdPrepedimento(int idPrepedimento)
        {
            TransferenciaSAAIM3DAL transferencia = new TransferenciaSAAIM3DAL();
            try
            {
                return transferencia.SelectRegistro516ByIdPrepedimento(idPrepedimento);
            }
            catch (SupplyTrackException ex)
            {
                throw ex;
            }
        }
    }//fin de la clase TransferenciaSAAIM3BLL
}//fin del espacio de nombres SupplyTrack.BLL
