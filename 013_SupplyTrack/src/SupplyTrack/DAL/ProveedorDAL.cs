/*
 * Reads supplier data through iBATIS.NET mapped statements. Each method names a statement id and
 * passes its finder or id to a shared mapper field, which it fills from Mapper.Instance() on first
 * use. The constructor stores the statement names for the basic select, insert, update, logical
 * delete and catalogue operations in fields it inherits from GenericDAL. The other methods call
 * fixed statement ids directly and return lists of Proveedor, ActiveSupplier or ObjectWS, or a
 * single Proveedor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;



namespace SupplyTrack.DAL
{
    /// <summary>
    ///     Acceso a datos de LProveedor
    /// </summary>
    public class ProveedorDAL : GenericDAL<Proveedor, int,EntidadFinder>
    {
        public ProveedorDAL()
        {
            // Statement ids for the inherited operations; any renamed statement in the map has to
            // be changed here too.
            selectString = "SelectProveedor";
            selectObjectString = "SelectObjectProveedor";
            insertString = "InsertObjectProveedor";
            updateString = "UpdateObjectProveedor";
            logicalDeleteString = "LogicalDeleteObjectProveedor";
            selectAsCatalogue = "SelectAutoCompleteConsignee";
        }

        #region Operaciones
        public override IList<Proveedor> Select(EntidadFinder param)
        {
            string query = string.Empty;

            // Each method repeats this lazy set-up, so any of them can be the first call made on a
            // new instance.
            if (mapper == null)
                mapper = Mapper.Instance();

            // The checks below run in order and each match replaces the query, so the last one
            // wins. For example, WMSReception true with IdCargoRelease 5 runs
            // SelectProveedorCargoRelease, and any IdWWithdrawal other than -1 overrides both.
            query = selectString;
            if(param.WMSReception.Equals(true))
                query = "SelectProveedorWMS";

            // -1 is the value that leaves this filter off; any other id, including 0, switches
            // statements.
            if (!param.IdCargoRelease.Equals(-1))
                query = "SelectProveedorCargoRelease";

            if (!param.IdWWithdrawal.Equals(-1))
                query = "SelectProveedorWWithdrawal";


            return mapper.QueryForList<Proveedor>(query, param);
        }


        public IList<Proveedor> SelectSupplierByUser(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Proveedor>("SelectSupplierByUser", param);
        }


        public IList<ActiveSupplier> SelectActive()
        {
            string query = string.Empty;

            if (mapper == null)
                mapper = Mapper.Instance();

            query = "SelectActiveSuppliers";

            try
            {
                // The statement takes no parameter object, so null is passed.
                return mapper.QueryForList<ActiveSupplier>(query, null);
            }
            catch (Exception e)
            {
                // Throws a new Exception whose message puts the tier, file, class and method
                // before the message of the caught one.
                throw new Exception("Error - Tier:IBATIS; Location:ProveedorDAL.cs; Class:ProveedorDAL; Method:SelectActive;\n" + e.Message);
            }
        }


        public IList<Proveedor> SelectSupplierByNumber(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Proveedor>("SelectObjectSupplierByNumber", param);
        }

        public IList<Proveedor> selectSupplierInfo(EntidadFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<Proveedor>("SelectInfo", param);
        }


        public IList<Proveedor> SelectSupplierService(Proveedor finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Proveedor>("SelectSupplierService", finder);
        }

        public IList<Proveedor> SelectSupplierServiceSelected(Proveedor finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Proveedor>("SelectSupplierServiceSelected", finder);
        }

        /// <summary>
        /// Unlike the list queries, this maps one row to a single Proveedor, using the given id as
        /// the parameter.
        /// </summary>
        public virtual Proveedor SelectSupplierOfRelease(int id)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Proveedor>("SelectSupplierOfRelease", id);
        }


        public IList<ObjectWS> SelectSupplierWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectSupplierWS", Finder);
        }

        public IList<ObjectWS> SelectSupplierAndClientsWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectSupplierAndClientsWS", Finder);
        }

        public IList<ObjectWS> selectCompanyLocationWS(EntidadFinder p_EntidadFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("selectCompanyLocationWS", p_EntidadFinder);
        }

        public IList<ObjectWS> SelectSupplierLocationsWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectSupplierLocationsWS", Finder);
        }

        public IList<ObjectWS> SelectSupplierWithRFCWS(EntidadFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectSupplierWithRFCWS", Finder);
        }


        #endregion
    }
}
