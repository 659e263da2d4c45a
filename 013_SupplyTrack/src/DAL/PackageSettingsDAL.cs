/*
 * Maps package settings persistence onto named IBatisNet statements. It adds authorize,
 * deauthorize, lookup and last-transference operations to the generic DAL. The constructor fills
 * the inherited statement-name fields. Each method obtains the shared mapper from
 * Mapper.Instance() when the inherited field is null, then runs its statement. The two
 * authorization methods overwrite this instance's updateString, so any later call on the same
 * instance that reads that field uses whichever statement was assigned last. Only
 * UpdateLastTransference wraps its statement in an explicit begin, commit and rollback sequence.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SqlMap;

#endregion Usings

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase
    /// </summary>
    public class PackageSettingsDAL : GenericDAL<PackageSettings, int, PackageSettingsFinder>
    {
        public PackageSettingsDAL()
        {
            selectString = "SelectPackageSettings";
            selectObjectString = "SelectObjectPackageSettings";
            insertString = "InsertObjectPackageSettings";
            physicalDeleteString = "PhysicalDeleteObjectPackageSettings";
            updateString = "UpdateObjectPackageSettings";
        }

        #region Methods

        /// <summary>
        /// Returns the affected-row count that mapper.Update reports for the AuthorizeUpdate
        /// statement.
        /// </summary>
        public int AuthorizePackageSettings(PackageSettings PackageSettings)
        {
            // The field keeps this value after the call, replacing the UpdateObjectPackageSettings
            // name set in the constructor until something reassigns it.
            updateString = "AuthorizeUpdate";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.Update(updateString, PackageSettings);
        }

        /// <summary>
        /// Works the same way as AuthorizePackageSettings with DeAuthorizeUpdate; calling Authorize
        /// and then DeAuthorize leaves updateString as DeAuthorizeUpdate.
        /// </summary>
        public int DeAuthorizePackageSettings(PackageSettings PackageSettings)
        {
            updateString = "DeAuthorizeUpdate";

            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.Update(updateString, PackageSettings);
        }

        #endregion Methods

        #region Specific

        /// <summary>
        /// Metodo para obtener las configuraciones de paquete por identificador
        /// </summary>
        /// <param name="packFinder">Objeto con datos de filtro</param>
        /// <returns>Lista de objetos PackageSettings</returns>
        public IList<PackageSettings> SelectPackageSettingsOfIdentifier(PackageSettingsFinder packFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
         
            // Return the list of PackageSettings
            IList<PackageSettings> lstObjectCB = mapper.QueryForList<PackageSettings>("SelectPackageSettingsOfIdentifier", packFinder);

            return lstObjectCB;
        }

        //*****************************************************************
        /// <summary>
        /// Metodo para obtener el total de una configuracion de paquete
        /// </summary>
        /// <param name="idPackageSettings">Id de la configuracion de paquete</param>
        /// <returns>Objeto PackageSettings</returns>
        public PackageSettings SelectPackageTotal(int idPackageSettings)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The bare id is the statement parameter here, not a finder or entity object.
            return mapper.QueryForObject<PackageSettings>("SelectPackageTotal", idPackageSettings);
        }

        public void UpdateLastTransference(PackageSettings packageSettingsDocument)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            try
            {
                // Begin, update and commit run in this order on the shared mapper. If any of them
                // throws, the catch rolls back and throws the exception object again, so the
                // caller still sees the failure.
                mapper.BeginTransaction();
                mapper.Update("UpdateLastTransferencePackageSettings", packageSettingsDocument);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }
        #endregion Specific
    }
}
