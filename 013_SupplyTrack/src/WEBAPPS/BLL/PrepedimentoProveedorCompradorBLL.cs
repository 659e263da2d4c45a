/*
 * Business-layer class for PrepedimentoProveedorComprador records, built on the generic base with
 * the login info. Each of its four methods creates a new DAL and forwards its argument, returning
 * any DAL result directly. None of them assigns the mapper or catches exceptions, so failures
 * reach the caller as the data layer throws them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using IBatisNet.Common.Exceptions;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    [System.ComponentModel.DataObject]
    public class PrepedimentoProveedorCompradorBLL : GenericBLL<SupplyTrack.Objects.PrepedimentoProveedorComprador, SupplyTrack.DAL.PrepedimentoProveedorCompradorDAL, System.Int32, SupplyTrack.Objects.PrepedimentoProveedorComprador>
    {
        /// <summary>
        /// Created with each BLL. The methods below declare locals of the same name, so each works
        /// on its own new DAL, not on this one.
        /// </summary>
        private SupplyTrack.DAL.PrepedimentoProveedorCompradorDAL objPrepedimentoProveedorCompradorDAL = new SupplyTrack.DAL.PrepedimentoProveedorCompradorDAL();
        public PrepedimentoProveedorCompradorBLL(LoginInfo li) : base(li) { }
        /// <summary>
        /// The whole object is passed to the DAL as the filter.
        /// </summary>
        public IList<PrepedimentoProveedorComprador> SelectPrepedimentoProveedorCompradorByIdPrepedimento(PrepedimentoProveedorComprador objPrepedimento)
        {
            PrepedimentoProveedorCompradorDAL objPrepedimentoProveedorCompradorDAL = new PrepedimentoProveedorCompradorDAL();
            return objPrepedimentoProveedorCompradorDAL.SelectPrepedimentoProveedorCompradorByIdPrepedimento(objPrepedimento);
        }

        /// <summary>
        /// Looks up by IdPrepedimentoDatosProveedor, a different id from the
        /// IdPrepedimentoProveedorComprador used by delete.
        /// </summary>
        public PrepedimentoProveedorComprador SelectPrepedimentoDatosProveedorById(int IdPrepedimentoDatosProveedor)
        {
            PrepedimentoProveedorCompradorDAL objPrepedimentoProveedorCompradorDAL = new PrepedimentoProveedorCompradorDAL();
            return objPrepedimentoProveedorCompradorDAL.SelectPrepedimentoDatosProveedorById(IdPrepedimentoDatosProveedor);
        }

        public void UpdatePrepedimentoProveedorComprador(PrepedimentoProveedorComprador param)
        {
            PrepedimentoProveedorCompradorDAL objPrepedimentoProveedorCompradorDAL = new PrepedimentoProveedorCompradorDAL();
            objPrepedimentoProveedorCompradorDAL.UpdatePrepedimentoProveedorComprador(param);
        }

        /// <summary>
        /// Removes by IdPrepedimentoProveedorComprador and returns nothing, so success shows only
        /// as the absence of an exception.
        /// </summary>
        public void DeletePrepedimentoProveedorComprador(int IdPrepedimentoProveedorComprador)
        {
            PrepedimentoProveedorCompradorDAL objPrepedimentoProveedorCompradorDAL = new PrepedimentoProveedorCompradorDAL();
            objPrepedimentoProveedorCompradorDAL.DeletePrepedimentoProveedorComprador(IdPrepedimentoProveedorComprador);

        }
    }
}
