/*
 * Business logic for package content records over the mapper inherited from GenericBLL. Each
 * public method creates a PackageContentDAL, points it at that shared mapper, and runs its queries
 * on the mapper's session. SelectLORMETO always opens and commits its own transaction.
 * SelectNotReceivedPackageContentCount and UpdateReceivedPackageContent join a transaction the
 * caller already has open and commit only one they started. SelectPackageContentXInvoiceXPart does
 * no transaction handling.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.ComponentModel;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class PackageContentBLL : GenericBLL<PackageContent, PackageContentDAL, int, PackageContentFinder>
    {
        #region Constructor

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="info">Información del usuario que realiza la acción</param>
        public PackageContentBLL(LoginInfo info) :
            base(info)
        {
        }
        #endregion


        #region Select

        /// <summary>
        /// Obtener información de la pieza desde la recepción de mercancía
        /// </summary>
        /// <param name="idRelReceptionPackageContent"></param>
        /// <returns></returns>
        public PackageContent SelectLORMETO(int idRelReceptionPackageContent)
        {
            try
            {
                // The transaction is begun without checking whether the mapper already has a
                // session open, unlike the count and update methods below.
                mapper.BeginTransaction();

                PackageContentFinder packageContentFinder = new PackageContentFinder();
                packageContentFinder.IdRelReceptionPackageContent = idRelReceptionPackageContent;
                // The culture inherited from the base class is passed along with the id, so the
                // query gets the current user's language.
                packageContentFinder.Culture = culture;

                IList<PackageContent> lstPackageContent = SelectPackageContent(packageContentFinder);

                mapper.CommitTransaction();
                // Returns only the first row. An empty result makes the index throw inside the
                // try, and the general catch below wraps that error.
                return lstPackageContent[0];
            }
            catch (SupplyTrackException x)
            {
                // A SupplyTrackException is rethrown as it is, after any open session is rolled
                // back.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw x;
            }
            catch (Exception x)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                // Any other error is wrapped with the connection, the user's login and the URL of
                // the current web request.
                throw new SupplyTrackUnhandledException(x, Connection, li.Login, System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Permite obtener los paquetes que no se han recibido de acuerdo con el IdBLPackage.
        /// </summary>
        /// <param name="IdBLPackage">Identificador del paquete (BL).</param>
        /// <returns>Resultado.</returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual int SelectNotReceivedPackageContentCount(int IdBLPackage)
        {
            PackageContentDAL pkgDAL = new PackageContentDAL();
            pkgDAL.Map = mapper;
            int result = 0;
            try
            {
                // b records whether this call opened the transaction. When a caller's transaction
                // is already open, the commit is left to that caller.
                bool b = false;
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    b = true;
                }
                result = pkgDAL.SelectNotReceivedPackageContentCount(IdBLPackage);
                if (b) mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // This rolls back whichever session is open, including one the caller started.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }

            return result;
        }

        public IList<PackageContent> SelectPackageContentXInvoiceXPart(PackageContentFinder finder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            IList<PackageContent> packageContent = new List<PackageContent>();
            packageContentDAL.Map = mapper;
            // This runs on whatever session the mapper currently has, with no commit or rollback
            // here.
            packageContent = packageContentDAL.SelectPackageContentXInvoiceXPart(finder);
            return packageContent;
        }
        /// <summary>
        /// Obtiene la lista de PackageContent en base al filtro enviado que hereda de PackageContentFinder
        /// </summary>
        /// <param name="packageContentFinder">Objeto con la información de busqueda</param>
        /// <returns>Lista de PackageContent</returns>
        private IList<PackageContent> SelectPackageContent(PackageContentFinder packageContentFinder)
        {
            PackageContentDAL packageContentDAL = new PackageContentDAL();
            packageContentDAL.Map = mapper;
            IList<PackageContent> lstPackageContentFinder;

            try
            {
                lstPackageContentFinder = packageContentDAL.Select(packageContentFinder);
            }
            catch (Exception x)
            {
                // The message names the tier and method and keeps only the original message. When
                // called from SelectLORMETO, this reaches its general catch and is wrapped again.
                throw new Exception("Error - Tier:DAL; Location:PackageContentBLL.cs; Class:PackageContentDAL; Method:Select;\n" + x.Message);
            }
            return lstPackageContentFinder;
        }
        #endregion
        /// <summary>
        /// Permite actualizar el PackageContent
        /// </summary>
        /// <param name="package">Contiene los datos del detalle del empaque.</param>
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public virtual void UpdateReceivedPackageContent(PackageContent package)
        {
            PackageContentDAL paDAL = new PackageContentDAL();
            paDAL.Map = mapper;
            try
            {
                bool b = false;
                // This uses the same join-or-own transaction rule as the count method, so the
                // update can be part of a larger caller transaction.
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    b = true;
                }
                paDAL.UpdateReceivedPackageContent(package);
                if (b) mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
