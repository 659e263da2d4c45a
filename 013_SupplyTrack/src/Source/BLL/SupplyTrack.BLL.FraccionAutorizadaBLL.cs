/*
 * Business-layer operations for authorized tariff fractions, mostly thin wrappers that create a
 * FraccionAutorizadaDAL per call and return its result. The two Boolean checks serve different
 * moments, one guarding against duplicate entries in a grid and one run before saving, but both
 * simply return the DAL answer. SendNotification8Rule loads the fractions the DAL selects for
 * today and, for each one, builds an ImportExportFormWithHTSCodeAuthorizationOnTop object carrying
 * the fraction and pedimento ids.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Events;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class FraccionAutorizadaBLL : GenericBLL<FraccionAutorizada, FraccionAutorizadaDAL, int, FraccionAutorizada>
    {
        PedimentoNumberPatternDAL objPedimentoNumberPatternDAL = new PedimentoNumberPatternDAL();

        public FraccionAutorizadaBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Actualiza la notificación de la Fracción Autorizada
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateFraccionAutorizadaNotification(FraccionAutorizada obj)
        {
            FraccionAutorizadaDAL objDAL = new FraccionAutorizadaDAL();
            objDAL.UpdateFraccionAutorizadaNotification(obj);
        }

        /// <summary>
        /// Verifica si ya existe la Fracción Autorizada para que no se repitan en el grid.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Boolean ExisteFraccionAutorizada(FraccionAutorizada obj)
        {
            // The false default is always overwritten by the DAL result before returning.
            bool result = false;
            FraccionAutorizadaDAL objDAL = new FraccionAutorizadaDAL();
            result = objDAL.ExisteFraccionAutorizada(obj);
            return result;
        }

        /// <summary>
        /// Verifica si ya existe la Fracción Autorizada para salvar.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public Boolean FraccionAutorizadaConNumAutorizacionIgual(FraccionAutorizada obj)
        {
            bool result = false;
            FraccionAutorizadaDAL objDAL = new FraccionAutorizadaDAL();
            result = objDAL.FraccionAutorizadaConNumAutorizacionIgual(obj);
            return result;
        }

        public void SendNotification8Rule(TaskControl control)
        {
            FraccionAutorizadaDAL dal = new FraccionAutorizadaDAL();
            // Which records count as today's is defined inside the DAL query; an empty list makes
            // the loop do nothing.
            IList<FraccionAutorizada> list = dal.SelectFraccionAutorizadaByFechaHoy();
            foreach (FraccionAutorizada objParameter in list)
            {
                // The using block disposes each object as soon as its two ids are set, so a fresh
                // object is made for every fraction in the list.
                using (ImportExportFormWithHTSCodeAuthorizationOnTop objImportExportFormWithHTSCodeAuthorizationOnTop = new ImportExportFormWithHTSCodeAuthorizationOnTop())
                {
                    objImportExportFormWithHTSCodeAuthorizationOnTop.IdFraccionAutorizada = objParameter.IdFraccionAutorizada;
                    objImportExportFormWithHTSCodeAuthorizationOnTop.IdPedimento = objParameter.IdPedimento;
                }
            }
        }

        /// <summary>
        /// The authorization number is passed as a plain string; the DAL defines the result when no
        /// fraction carries it.
        /// </summary>
        public FraccionAutorizada SelectFraccionAutorizadaByNumeroAutorizacion(string param)
        {
            FraccionAutorizadaDAL objDAL = new FraccionAutorizadaDAL();
            return objDAL.SelectFraccionAutorizadaByNumeroAutorizacion(param);
        }
    }
}
