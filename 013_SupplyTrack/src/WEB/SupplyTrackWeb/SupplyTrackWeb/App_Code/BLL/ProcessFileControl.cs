using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Threading;

using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Enums;

namespace SupplyTrack.BLL
{
    public static class ProcessFileControl
    {
        /// <summary>
        /// Inicializa la lista global de archivos en proceso.
        /// </summary>
        public static void InitializeList()
        {
            lock (Locks.ProcessingFilesLock)
            { 
                ProcessingFilesFinder objPFilesFinder = new ProcessingFilesFinder();
                // [REL-18] Se establece la asignación del Estatus a considerar
                objPFilesFinder.ProcessStatusType = ProcessStatusTool.GetCode(ProcessStatusType.InProgress);
                // [REL-18] Se establece la asignación del Estatus de Struck a considerar
                objPFilesFinder.ProcessStatusSTR = ProcessStatusTool.GetCode(ProcessStatusType.InStruck);
                ProcessingFilesDAL procFilesDAL = new ProcessingFilesDAL();
                procFilesDAL.UpdateProcessingFilesStatusByStatus(objPFilesFinder);
                Global.lstProcessingFiles = new List<AbstractProcessFile>();
            }
        }

        /// <summary>
        /// Agrega un Archivo en Proceso a la lista Global
        /// </summary>
        /// <param name="objAbstractProcess">Archivo en Proceso</param>
        public static void Add(AbstractProcessFile objAbstractProcess)
        {
            lock (Locks.ProcessingFilesLock)
            {
                Global.lstProcessingFiles.Add(objAbstractProcess);
            }
        }

        /// <summary>
        /// Remueve un Archivo en Proceso de la lista Global
        /// </summary>
        /// <param name="objAbstractProcess">Archivo en Proceso</param>
        public static void Remove(AbstractProcessFile objAbstractProcess)
        {
            lock (Locks.ProcessingFilesLock)
            {

                bool blnSearchFile = false;
                int intCounter = 0;
                foreach (AbstractProcessFile objAbstract in Global.lstProcessingFiles)
                {
                    if (objAbstract.IdProcess == objAbstractProcess.IdProcess)
                    {
                        blnSearchFile = true;
                        break;
                    }
                    intCounter++;
                }
                #region Eliminar Archivo
                if (blnSearchFile && intCounter >= 0)
                {
                    Global.lstProcessingFiles.RemoveAt(intCounter);
                }
                #endregion
            }

        }

        /// <summary>
        /// Retorna un objeto de la lista Global por Id de Detalle de Proceso
        /// </summary>
        /// <param name="IdProcess">Id de Detalle de Proceso a buscar</param>
        /// <returns></returns>
        public static AbstractProcessFile Get(int IdProcess)
        {
            foreach (AbstractProcessFile objAbstract in Global.lstProcessingFiles)
            {
                if (objAbstract.IdProcessDetail == IdProcess)
                {
                    return objAbstract;
                }
            }
            return null;
        }

        /// <summary>
        /// Remueve de la Lista, los archivos en proceso finalizado
        /// </summary>
        public static void RemoveFinnished()
        {
            lock (Locks.ProcessingFilesLock)
            {
                for (int i = 0; i < Global.lstProcessingFiles.Count(); i++)
                {
                    if (Global.lstProcessingFiles[i].CurrentStatus == ProcessStatusType.Finished)
                    {
                        Global.lstProcessingFiles.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Incrementa el Contador de Procesos
        /// </summary>
        public static void IncrementRunningProcessesCounter()
        {
            Interlocked.Increment(ref Global.CountOfRunningProcesses);
        }

        /// <summary>
        /// Decrementa el Contador de Procesos
        /// </summary>
        public static void DecrementRunningProcessesCounter()
        {
            Interlocked.Decrement(ref Global.CountOfRunningProcesses);
        }
        public static bool CanRunProcessType(int IdTableByProcessType)
        {
            foreach (AbstractProcessFile item in Global.lstProcessingFiles)
            {
                if (item.IdTableByProcessType == IdTableByProcessType)
                {
                    if (item.CurrentStatus == ProcessStatusType.InProgress)
                        return false;
                }
            }
            return true;
        }

        public static IList<AbstractProcessFile> GetProcess(int IdProcess)
        {
            IList<AbstractProcessFile> lstResult = new List<AbstractProcessFile>();
            foreach (AbstractProcessFile objAbstract in Global.lstProcessingFiles)
            {
                if (objAbstract.IdProcess == IdProcess)
                {
                    lstResult.Add(objAbstract);
                }
            }
            return lstResult;
        }
    }
}
