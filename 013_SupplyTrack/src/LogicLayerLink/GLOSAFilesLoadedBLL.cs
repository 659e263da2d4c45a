/*
 * Business logic for GLOSA file loads: it records an item for each processed table of a loaded
 * file, fills in that item's record counts later, stores validation details per item, and reports
 * whether any item has errors or the load is complete. Most methods create a fresh
 * GLOSAFilesLoadedDAL for each call. Only UpdateLoadComplete and LoadComplete give it the
 * inherited mapper, and only UpdateLoadComplete wraps its write in a transaction. UpdateFileItem
 * works on the object InsertFileItem returns, whose IdFileItem comes from the insert.
 */
using System;



using System.Collections.Generic;

using System.Collections;

using System.Web;



using SupplyTrack.DAL;

using SupplyTrack.Objects;

using SupplyTrack.Exceptions;



namespace SupplyTrack.BLL

{
    #region GLOSAFilesLoadedBLL

    public class GLOSAFilesLoadedBLL : GenericBLL<GLOSAFilesLoaded, GLOSAFilesLoadedDAL, int, GLOSAFilesLoaded>

    {



        /***********************************************************

         * Aqui van metodos propios de esta clase

        ************************************************************/
        #region Constructors

        public GLOSAFilesLoadedBLL(LoginInfo li)

            : base(li)

        {

        }
        #endregion



        //Actualizar campo UploadComplete

        public void UpdateLoadComplete(int IdFileLoaded)

        {
            GLOSAFilesLoadedDAL iTParamDAL = new GLOSAFilesLoadedDAL();



            // Gives the DAL the BLL's inherited mapper so the update below runs inside the
            // transaction this method begins on that mapper.
            iTParamDAL.Map = mapper;



            try
            {
                mapper.BeginTransaction();



                iTParamDAL.UpdateLoadComplete(IdFileLoaded);



                mapper.CommitTransaction();

            }

            catch (SupplyTrackException ex)
            {

                // Rollback runs only when a session is open, because BeginTransaction itself may
                // be what failed.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                throw ex;

            }
            catch (Exception ex)
            {

                if (mapper.IsSessionStarted) mapper.RollBackTransaction();

                // Any other failure is wrapped with the connection, the login and the current
                // request URL. This dereferences HttpContext.Current, so the calling thread must
                // have a context; RunProcessFile sets one on its worker thread for this reason.
                throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);

            }

        }

        //Obtenemos el estatus de UploadComplete de GLOSAFilesLoaded

        public bool LoadComplete(int IdFileLoaded)
        {
            GLOSAFilesLoadedDAL LoadsDal = new GLOSAFilesLoadedDAL();



            LoadsDal.Map = mapper;



            // The initial true is never returned: either SelectComplete's value replaces it or the
            // catch throws.
            bool loadCompleted = true;
            try
            {

                loadCompleted = LoadsDal.SelectComplete(IdFileLoaded);

            }

            catch (Exception ex)
            {

                // Only the message carries over; the original exception type and stack are not
                // kept as an inner exception.
                throw new Exception(ex.Message);

            }

            return loadCompleted;

        }

        public IList<GLOSAFilesLoadedDetail> SelectGLOSAFilesLoadedDetails(int idFile)
        {
            GLOSAFilesLoadedDAL loadsDal = new GLOSAFilesLoadedDAL();

            return loadsDal.SelectGLOSAFilesLoadedDetails(idFile);
        }

        //Inserta un registro nuevo por cada Tabla que se procese
        public GLOSAFilesLoadedItem InsertFileItem(int idFile, string fileName)
        {
            GLOSAFilesLoadedDAL loadsDal = new GLOSAFilesLoadedDAL();

            GLOSAFilesLoadedItem objParam = new GLOSAFilesLoadedItem();

            objParam.IdFile = idFile;

            objParam.FileName = fileName;

            // Local time, unlike the UTC timestamps used by ProcessingFilesBLL.
            objParam.UploadDate = DateTime.Now;

            // The key returned by the insert is stored on the object so that UpdateFileItem can
            // later address the same row.
            objParam.IdFileItem = loadsDal.InsertFileItemDal(objParam);

            // The counts stay null until UpdateFileItem records them after the table has been
            // processed.
            objParam.FileRegisters = null;

            objParam.ProcessedRegisters = null;
            return objParam;
        }

        //Actualiza las columnas de FileRegisters y ProcessedRegisters sobre las inserciones que se le hicieron anteriormente
        public GLOSAFilesLoadedItem UpdateFileItem(GLOSAFilesLoadedItem objParam, int fileRegs, int procRegs)
        {
            GLOSAFilesLoadedDAL loadsDal = new GLOSAFilesLoadedDAL();

            // Changes and returns the same instance it was given, so the caller's reference shows
            // the new counts.
            objParam.FileRegisters = fileRegs;

            objParam.ProcessedRegisters = procRegs;

            loadsDal.UpdateFileItemDal(objParam);

            return objParam;
        }

        //Inserta los detalles de Informacion de la Validacion de cada archivo
        public void InsertFileItemDetail(GLOSAFilesLoadedItemDetail objParam)
        {
            GLOSAFilesLoadedDAL loadsDal = new GLOSAFilesLoadedDAL();

            loadsDal.InsertFileItemDetailDal(objParam);
        }

        //Consulta si hay errores en la Validacion
        public bool HasErrorsLoadDetail(int idFile)
        {
            bool resultado = false;

            // Errors are recorded per item, so the file's items are fetched first and each one is
            // checked in turn.
            IList<GLOSAFilesLoadedItem> lstItems = SelectST_GLOSAFilesLoadedItem(idFile);

            GLOSAFilesLoadedDAL loadsDal = new GLOSAFilesLoadedDAL();

            if (loadsDal != null)
            {
                // The loop does not stop at the first hit, so every item is queried. One item with
                // errors is enough for true. Example: for items 4, 5 and 6 where only 5 has
                // errors, the method returns true after three queries.
                for (int Index = 0; Index < lstItems.Count; Index++)
                {

                    if (loadsDal.SelectHasErrorsLoadadItemDetail(lstItems[Index].IdFileItem))

                    {
                        resultado = true;
                    }
                }
            }

            if (resultado)
            {
                return resultado;
            }

            return resultado;
        }

        public IList<GLOSAFilesLoadedItem> SelectST_GLOSAFilesLoadedItem(int idFile)
        {
            try
            {
                GLOSAFilesLoadedDAL objDAL = new GLOSAFilesLoadedDAL();
                return objDAL.SelectST_GLOSAFilesLoadedItem(idFile);
            }
            catch (Exception)
            {
                // Any failure is swallowed and reported as null rather than an empty list, so
                // callers must tell null apart from empty.
                return null;
            }

        }

        //Lista los registros almacenados en Errores de Validacion dal Catalogo de Informacion
        public IList<GLOSAFilesLoadedItemDetail> SelectST_GLOSAFilesLoadedItemDetail(int IdFileItem)
        {
            GLOSAFilesLoadedDAL loadsDal = new GLOSAFilesLoadedDAL();

            return loadsDal.SelectST_GLOSAFilesLoadedItemDetail(IdFileItem);
        }

        //Consulta los archivos cargados por IdFile
        public IList<GLOSAFilesLoaded> Select_GlosaFilesLoaded(int IdFile)
        {
            GLOSAFilesLoadedDAL fileDal = new GLOSAFilesLoadedDAL();
            return fileDal.Select_GlosaFilesLoaded(IdFile);
        }

        public IList<GLOSAFilesLoaded> SelectLoadByName(GLOSAFilesLoaded param)
        {
            GLOSAFilesLoadedDAL fileDal = new GLOSAFilesLoadedDAL();
            return fileDal.SelectLoadByName(param);
        }

    }

    #endregion

}
