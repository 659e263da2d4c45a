/*
 * Maps pedimento detail notes and mass-loading comment rows onto named iBATIS statements. The
 * constructor fills the statement-name fields inherited from GenericDAL, so the base class's
 * generic operations can reach these statements. Each extra method first binds the shared mapper
 * field to Mapper.Instance() if it is still null, then runs exactly one named statement with its
 * argument as the parameter object. No method here opens a transaction, and any mapper exception
 * reaches the caller unchanged.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PedimentoDetailNoteDAL : GenericDAL<PedimentoNote, Int32, PedimentoNote>
    {

        #region Constructors

        /// <summary>
        /// Sets six statement names, insert, select, select-object, update and both physical
        /// deletes; logicalDeleteString is left unset here.
        /// </summary>
        public PedimentoDetailNoteDAL()
        {
            insertString = "InsertPedimentoDetailNote";
            selectString = "SelectPedimentoDetailNote";
            selectObjectString = "SelectObjectPedimentoDetailNote";
            updateString = "UpdateObjectPedimentoDetailNote";
            physicalDeleteString = "PhysicalDeletePedimentoDetailNote";
            physicalDeleteObjectString = "PhysicalDeleteObjectPedimentoDetailNote";
        }

        public void InsertPedimentoDetailNoteUser(PedimentoNote param)
        {
            // The null check makes the mapper lazy, so constructing the DAL never touches iBATIS
            // configuration.
            if (mapper == null) mapper = Mapper.Instance(); mapper.Insert("InsertPedimentoDetailNoteUser", param);
        }

        public void UpdatePedimentoDetailNoteUser(PedimentoNote param)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Update("UpdatePedimentoDetailNoteUser", param);
        }

        /// <summary>
        /// Runs a by-note-id delete statement instead of the one stored in
        /// physicalDeleteObjectString, so it can target notes by a different key.
        /// </summary>
        public void DeletePedimentoDetailNotebyIdNote(PedimentoNote param)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Delete("PhysicalDeleteObjectPedimentoDetailNotebyIdNote", param);
        }

        /// <summary>
        /// Matching on the processing file is left to the statement; the whole obj is passed, and
        /// the result is the list of every row it returns.
        /// </summary>
        public IList<DataMassLoading_ComentariosXPartida> SelectDataMassLoadingComentariosXPartidaByIdProcessingFile(DataMassLoading_ComentariosXPartida obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); return mapper.QueryForList<DataMassLoading_ComentariosXPartida>("SelectDataMassLoadingComentariosXPartidaByIdProcessingFile" ,obj);
        }

        /// <summary>
        /// The raw int id is the whole parameter object, so the statement must bind it as a scalar.
        /// </summary>
        public void DeleteDataMassLoading_ComentariosXPartida(int iIdDataMassLoadingComentariosXPartida)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Delete("DeleteDataMassLoading_ComentariosXPartida", iIdDataMassLoadingComentariosXPartida);
        }

        public DataMassLoading_ComentariosXPartida SelectDataMassLoadingComentariosXPartida(DataMassLoading_ComentariosXPartida obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); return mapper.QueryForObject<DataMassLoading_ComentariosXPartida>("SelectDataMassLoadingComentariosXPartida", obj);
        }

        public void UpdateDataMassLoading_ComentariosXPartida(DataMassLoading_ComentariosXPartida obj)
        {
            if (mapper == null) mapper = Mapper.Instance(); mapper.Update("UpdateDataMassLoading_ComentariosXPartida", obj);
        }
    }
    #endregion
}
