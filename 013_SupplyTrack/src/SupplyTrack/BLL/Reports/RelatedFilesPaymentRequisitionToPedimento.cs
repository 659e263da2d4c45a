/*
 * Keeps one current record of the generated file for each prepedimento.
 * GenerateRelatedFilesPaymentRequisitionToPedimento builds a new record, removes the existing
 * records for the same IdPrepedimento through DeleteAllRelatedFilesPaymentRequisitionToPedimento,
 * then inserts the new one. The delete step runs a filtered select and removes each match by its
 * id. Each select, insert, update and delete wrapper creates a fresh
 * RelatedFilesPaymentRequisitionToPedimentoDAL and forwards the call to it.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business layer over GenericBLL with an Int32 key; the LoginInfo given to the constructor is
    /// handed to the base class.
    /// </summary>
    public class RelatedFilesPaymentRequisitionToPedimentoBLL: GenericBLL<RelatedFilesPaymentRequisitionToPedimento, RelatedFilesPaymentRequisitionToPedimentoDAL, Int32, RelatedFilesPaymentRequisitionToPedimento>
    {
        #region RelatedFilesPaymentRequisitionToPedimentoBLL
        public RelatedFilesPaymentRequisitionToPedimentoBLL(LoginInfo li) : base(li) { }
        #region GenerateRelatedFilesPaymentRequisitionToPedimento
        /// <summary>
        /// Generar un Relaciones Solicitud pago a Pedimento
        /// </summary>
        /// <param name="IdPrepedimento">IdPrepedimento</param>
        /// <param name="fileName">Nombre de archivo</param>
        /// <returns>IdRelatedFilesPaymentRequisitionToPedimento</returns>
        public int GenerateRelatedFilesPaymentRequisitionToPedimento(int IdPrepedimento, string fileName)
        {
            PedimentoBLL BLL = new PedimentoBLL(li);
            Pedimento pedi = BLL.Select(IdPrepedimento);

            // The new record is stamped with the local send time and Error false, and its own id
            // is not set here.
            RelatedFilesPaymentRequisitionToPedimento item = new RelatedFilesPaymentRequisitionToPedimento();
            item.IdPrepedimento = IdPrepedimento;
            item.FileNameGenerated = fileName;
            item.SendDate = System.DateTime.Now;
            item.Error = false;
            
            // The delete must come before the insert: if it ran afterwards, its filter on
            // IdPrepedimento would also match the record just inserted and remove it.
            DeleteAllRelatedFilesPaymentRequisitionToPedimento(IdPrepedimento);

            InsertRelatedFilesPaymentRequisitionToPedimentoBLL(item);

            // The id is read from the item after the insert, so the caller gets whatever value the
            // DAL insert leaves on the object.
            return item.IdRelatedFilesPaymentRequisitionToPedimento;
        }
        #endregion
        #region DeleteAllRelatedFilesPaymentRequisitionToPedimento
        public void DeleteAllRelatedFilesPaymentRequisitionToPedimento(int IdPrepedimento)
        {
            // Only IdPrepedimento is set on this object, so it acts as the filter for the select
            // below.
            RelatedFilesPaymentRequisitionToPedimento objRelatedF = new RelatedFilesPaymentRequisitionToPedimento();
            
            objRelatedF.IdPrepedimento = IdPrepedimento;
            IList<RelatedFilesPaymentRequisitionToPedimento> objLRelatedF = SelectRelatedFilesPaymentRequisitionToPedimentoBLL(objRelatedF);
            // If no records match, the loop does nothing; otherwise each record is removed with
            // its own delete call by id.
            foreach (RelatedFilesPaymentRequisitionToPedimento o in objLRelatedF)
            {
                DeleteObjectRelatedFilesPaymentRequisitionToPedimentoBLL(o.IdRelatedFilesPaymentRequisitionToPedimento);
            }

        }
        #endregion
        #region SelectRelatedFilesPaymentRequisitionToPedimentoBLL
        /// <summary>
        /// Returns whatever the DAL finds for the fields set on the given object; DeleteAll passes
        /// an object with only IdPrepedimento filled in.
        /// </summary>
        public IList<RelatedFilesPaymentRequisitionToPedimento> SelectRelatedFilesPaymentRequisitionToPedimentoBLL(RelatedFilesPaymentRequisitionToPedimento objRelatedFilesPaymentRequisitionToPedimento)
        {
            RelatedFilesPaymentRequisitionToPedimentoDAL DAL = new RelatedFilesPaymentRequisitionToPedimentoDAL();
            return DAL.SelectRelatedFilesPaymentRequisitionToPedimentoDAL(objRelatedFilesPaymentRequisitionToPedimento);
        }
        #endregion
        #region InsertRelatedFilesPaymentRequisitionToPedimentoBLL
        public void InsertRelatedFilesPaymentRequisitionToPedimentoBLL(RelatedFilesPaymentRequisitionToPedimento objRelatedFilesPaymentRequisitionToPedimento)
        {
            RelatedFilesPaymentRequisitionToPedimentoDAL DAL = new RelatedFilesPaymentRequisitionToPedimentoDAL();
            DAL.InsertRelatedFilesPaymentRequisitionToPedimentoDAL(objRelatedFilesPaymentRequisitionToPedimento);
        }
        #endregion
        #region DeleteObjectRelatedFilesPaymentRequisitionToPedimentoBLL
        public void DeleteObjectRelatedFilesPaymentRequisitionToPedimentoBLL(int IdRelatedFilesPaymentRequisitionToPedimento)
        {
            RelatedFilesPaymentRequisitionToPedimentoDAL dal = new RelatedFilesPaymentRequisitionToPedimentoDAL();
            dal.DeleteObjectRelatedFilesPaymentRequisitionToPedimentoDAL(IdRelatedFilesPaymentRequisitionToPedimento);
        }
        #endregion
        #region UpdateRelatedFilesPaymentRequisitionToPedimentoBLL
        /// <summary>
        /// Sends the whole object to the DAL update; the generate flow in this class only uses
        /// insert and delete.
        /// </summary>
        public void UpdateRelatedFilesPaymentRequisitionToPedimentoBLL(RelatedFilesPaymentRequisitionToPedimento objRelatedFilesPaymentRequisitionToPedimento)
        {
            RelatedFilesPaymentRequisitionToPedimentoDAL DAL = new RelatedFilesPaymentRequisitionToPedimentoDAL();
            DAL.UpdateRelatedFilesPaymentRequisitionToPedimentoDAL(objRelatedFilesPaymentRequisitionToPedimento);
        }
        #endregion
        #endregion
    }
}
