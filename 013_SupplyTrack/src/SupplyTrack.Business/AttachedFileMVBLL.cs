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
    /// Business logic layer of AttachedFileMV
    /// </summary>
    public class AttachedFileMVBLL : GenericBLL<AttachedFileMV, AttachedFileMVDAL, int, AttachedFileMV>
    {
        /// <summary>
        /// Business logic layer constructor
        /// </summary>
        /// <param name="li">Logic Info</param>
        public AttachedFileMVBLL(LoginInfo li) : base(li)
        {
        }

        /// <summary>
        /// Inserta los datos
        /// </summary>
        /// <param name="objAFileMV"></param>
        public void InsertObjectAttachedFileMV(AttachedFileMV objAFileMV)
        {
            try
            {
                AttachedFileMVDAL dalMV = new AttachedFileMVDAL();
                dalMV.InsertObjectAttachedFileMV(objAFileMV);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Select los datos 
        /// </summary>
        /// <param name="objAtFileMV"></param>
        /// <returns>return le objeto</returns>
        public AttachedFileMV SelectObjectAttachedFileMV(AttachedFileMV objAtFileMV)
        {
            try
            {
                AttachedFileMVDAL dalMV = new AttachedFileMVDAL();
                return dalMV.SelectObjectAttachedFileMV(objAtFileMV);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Eliminar los datos
        /// </summary>
        /// <param name="IdAttachedFileListDocument"></param>
        public void DeleteAttachedFileMVByIdAttachedFile(int IdAttachedFileListDocument)
        {
            try
            {
                AttachedFileMVDAL dalMV = new AttachedFileMVDAL();
                dalMV.DeleteAttachedFileMVByIdAttachedFile(IdAttachedFileListDocument);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Busca el pediemto por la id Manifestacion valor
        /// </summary>
        /// <param name="idMV"></param>
        /// <returns></returns>
        public string SelectPedimentoByidNManifestacionValor(int idMV)
        {
            try
            {
                AttachedFileMVDAL dalMV = new AttachedFileMVDAL();
                return dalMV.SelectPedimentoByidNManifestacionValor(idMV);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
