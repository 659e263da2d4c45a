/*
 * Runs named iBATIS statements to insert, read, update and list Permisos rows. The constructor
 * assigns the base class's insert, select, update and physical-delete statement names, and the
 * explicit methods use the same names for the first three. Every method takes the shared
 * Mapper.Instance() singleton the first time the mapper field is null.
 */
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using System.Transactions;

namespace SupplyTrack.DAL
{
    public class PermisosDAL : GenericDAL<Permisos, int, Permisos>
    {
        #region METHODS
        public PermisosDAL()
        {
            insertString = "InsertPermiso";
            selectString = "SelectPermiso";
            updateString = "UpdatePermiso";
            physicalDeleteString = "DeletePermiso";
        }

        /// <summary>
        /// Inserta una objeto al contenedor del mapeador que se usa en este caso en particular
        /// </summary>
        /// <param name="obj">Parametros necesarios para realizar el insert</param>
        /// <returns>Id del permiso insertado</returns>
        public int InsertPermiso(Permisos obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Insert returns an object; the unboxing cast throws NullReferenceException if it is
            // null, and InvalidCastException if it is boxed as another type such as decimal.
            return (int)mapper.Insert("InsertPermiso", obj);
        }

        public Permisos SelectPermiso(Permisos obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<Permisos>("SelectPermiso", obj);
        }

        public void UpdatePermiso(Permisos obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            // The number of rows updated is not returned to the caller.
            mapper.Update("UpdatePermiso", obj);
        }

        public IList<Permisos> SelectAllPermission(int idPermiso)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Only IdPermiso is filled, whereas SelectEntityGrants passes its id as a bare int.
            Permisos obj = new Permisos { IdPermiso = idPermiso };
            return mapper.QueryForList<Permisos>("SelectAllPermission", obj);
        }

        public IList<Permisos> SelectPermisosByParam(Permisos objPermiso)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<Permisos>("SelectPermisosByParam", objPermiso);
        }

        public IList<Permisos> SelectPermissions(Permisos objPermisos)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<Permisos>("SelectPermissions", objPermisos);
        }

        public IList<Permisos> SelectEntityGrants(int idPermiso)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<Permisos>("SelectEntityGrants", idPermiso);
        }


        #endregion
    }
}
