/*
 * Reads Incoterm records through MVINCOTERMDAL in three ways: by id, by culture and by invoice.
 * Each lookup handles failure differently: the id lookup logs the exception and returns null, and
 * the culture lookup throws a new exception that carries the DAL message. The invoice lookup rolls
 * back any transaction open on the shared mapper before rethrowing.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using System.Collections;

namespace SupplyTrack.BLL
{
    public class MVINCOTERMBLL : GenericBLL<MVINCOTERM, MVINCOTERMDAL, int, MVINCOTERM>
    {
        private MVINCOTERMDAL objMVINCOTERMDAL = new MVINCOTERMDAL();

        public MVINCOTERMBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Selects the MVINCOTERM by id.
        /// </summary>
        /// <param name="IdMVINCOTERM">The id MVINCOTERM.</param>
        /// <returns></returns>
        public MVINCOTERM SelectMVINCOTERMById(int IdMVINCOTERM)
        {
            try
            {
                return objMVINCOTERMDAL.SelectMVINCOTERMById(IdMVINCOTERM);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        public IList<MVINCOTERM> SelectMVINCOTERMByCulture(string param)
        {
            MVINCOTERMDAL dal = new MVINCOTERMDAL();
            try
            {
                IList<MVINCOTERM> rest = dal.SelectMVINCOTERMByCulture(param);
                return rest;
            }
            catch (Exception ex)
            {
                // The caller sees a plain Exception whose text names the tier and class and
                // includes the inner message.
                throw new Exception("Error-Tier:DAL; Class: MVINCOTERMDAL; Method: Select; Error " + ex.Message);
            }

        }

        /// <summary>
        /// Regresa los identificadores de Incoterm relacionados con la factura pasada como parametro
        /// </summary>
        /// <param name="IdFactura">Identificador de la factura</param>
        /// <returns>Identificadores de Incoterm que relaciona</returns>
        public IList<int> SelectIncotermByIdFactura(int IdFactura)
        {
            MVINCOTERMDAL mvindal1 = new MVINCOTERMDAL();
            // Sharing the mapper lets this query run inside a transaction the caller may have
            // begun, which the catch below then rolls back on failure.
            mvindal1.Map = mapper;

            try
            {
                return mvindal1.SelectIncotermByIdFactura(IdFactura);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
