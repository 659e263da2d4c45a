using System;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic layer of AttachedFileAVC
    /// </summary>
    public class AttachedFileAVCBLL : GenericBLL<AttachedFileAVC, AttachedFileAVCDAL, int, AttachedFileAVC>
    {
        /// <summary>
        /// Business logic layer constructor
        /// </summary>
        /// <param name="li">Logic Info</param>
        public AttachedFileAVCBLL(LoginInfo li): base(li)
        {
        }

        /// <summary>
        /// Guarda el documento AVC
        /// </summary>
        /// <param name="objAFileAVC">Documento AVC</param>
        public void InsertObjectAttachedFileAVC(AttachedFileAVC objAFileAVC)
        {
            try
            {
                AttachedFileAVCDAL dalAVC = new AttachedFileAVCDAL();
                dalAVC.InsertObjectAttachedFileAVC(objAFileAVC);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Selecciona AttachedFileAVC
        /// </summary>
        /// <param name="objAtFileAVC"></param>
        /// <returns></returns>
        public AttachedFileAVC SelectObjectAttachedFileAVC(AttachedFileAVC objAtFileAVC)
        {
            try
            {
                AttachedFileAVCDAL dalAVC = new AttachedFileAVCDAL();
                return dalAVC.SelectObjectAttachedFileAVC(objAtFileAVC);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Deletes AttachedFileAVC By IdAttachedFile
        /// </summary>
        /// <param name="IdAttachedFileListDocument"></param>
        public void DeleteAttachedFileAVCByIdAttachedFile(int IdAttachedFileListDocument)
        {
            try
            {
                AttachedFileAVCDAL dalAVC = new AttachedFileAVCDAL();
                dalAVC.DeleteAttachedFileAVCByIdAttachedFile(IdAttachedFileListDocument);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets Pedimento By IdAVC
        /// </summary>
        /// <param name="idAVC">Idavc chech box in avc pop</param>
        /// <returns></returns>
        public string SelectPedimentoByIdAVC(int idAVC)
        {
            try
            {
                AttachedFileAVCDAL dalAVC = new AttachedFileAVCDAL();
                return dalAVC.SelectPedimentoByIdAVC(idAVC);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        
    }
}
