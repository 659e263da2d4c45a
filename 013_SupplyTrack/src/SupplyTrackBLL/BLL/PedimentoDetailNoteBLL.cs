/*
 * Forwards pedimento line notes and DataMassLoading_ComentariosXPartida records to
 * PedimentoDetailNoteDAL, creating a new DAL instance in every call and adding no rules of its
 * own. The three note methods rewrap any DAL failure in a new Exception that carries only its
 * message. The DataMassLoading_ComentariosXPartida methods let DAL exceptions pass through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PedimentoDetailNoteBLL : GenericBLL<PedimentoNote, PedimentoDetailNoteDAL, int, PedimentoNote>
    {
        /// <summary>
        /// The login info only reaches GenericBLL; the methods in this class never read it.
        /// </summary>
        public PedimentoDetailNoteBLL(LoginInfo info)
            : base(info)
        {
        }

        public void InsertPedimentoDetailNoteUser(PedimentoNote objPedimentoNote)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            try
            {
                objPedimentoDetailNoteDAL.InsertPedimentoDetailNoteUser(objPedimentoNote);
            }
            catch (Exception e)
            {
                // Only the message survives, because the exception type, stack trace and inner
                // exception are lost, so callers cannot catch specific database errors here.
                throw new Exception(e.Message);
            }
        }

        public void UpdatePedimentoDetailNoteUser(PedimentoNote objPedimentoNote)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            try
            {
                objPedimentoDetailNoteDAL.UpdatePedimentoDetailNoteUser(objPedimentoNote);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// The whole PedimentoNote is passed; which of its properties identify the rows to delete
        /// is decided in the DAL.
        /// </summary>
        public void DeletePedimentoDetailNotebyIdNote(PedimentoNote objPedimentoNote)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            try
            {
                objPedimentoDetailNoteDAL.DeletePedimentoDetailNotebyIdNote(objPedimentoNote);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the DAL's list for the criteria in obj unchanged, including an empty result.
        /// </summary>
        public IList<DataMassLoading_ComentariosXPartida> SelectDataMassLoadingComentariosXPartidaByIdProcessingFile(DataMassLoading_ComentariosXPartida obj)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            return objPedimentoDetailNoteDAL.SelectDataMassLoadingComentariosXPartidaByIdProcessingFile(obj);
        }

        public void DeleteDataMassLoading_ComentariosXPartida(int iIdDataMassLoadingComentariosXPartida)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            objPedimentoDetailNoteDAL.DeleteDataMassLoading_ComentariosXPartida(iIdDataMassLoadingComentariosXPartida);
        }

        /// <summary>
        /// Single-record counterpart of the list query above, using obj as the criteria.
        /// </summary>
        public DataMassLoading_ComentariosXPartida SelectDataMassLoadingComentariosXPartida(DataMassLoading_ComentariosXPartida obj)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            return objPedimentoDetailNoteDAL.SelectDataMassLoadingComentariosXPartida(obj);
        }

        public void UpdateDataMassLoading_ComentariosXPartida(DataMassLoading_ComentariosXPartida obj)
        {
            PedimentoDetailNoteDAL objPedimentoDetailNoteDAL = new PedimentoDetailNoteDAL();
            objPedimentoDetailNoteDAL.UpdateDataMassLoading_ComentariosXPartida(obj);
        }
    }
}
