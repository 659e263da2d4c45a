/*
 * Passes calls through to ManifestacionValorDAL for value declarations: existence checks, inserts
 * and updates, templates, invoices, totals, period-based records and supplier lookups. Each method
 * creates a new DAL instance, passes its argument unchanged and returns the DAL result as is. No
 * method here catches exceptions, so database errors reach the caller directly, unlike in
 * MVFilesBLL, which logs and swallows them. The login info is only handed to the base class.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ManifestacionValorBLL : GenericBLL<PartialShipment, PartialShipmentDAL, int, PartialShipment>
    {
        ManifestacionValorDAL
            objManifestacionValorDAL = new ManifestacionValorDAL();

        #region Constructors
        /// <summary>
        /// The login info is stored by the base class; none of the methods below read it.
        /// </summary>
        public ManifestacionValorBLL(LoginInfo li) :
            base(li)
        {

        }
        #endregion

        /// <summary>
        /// Returns the DAL's answer to whether a declaration already exists for the regimen in the
        /// given object.
        /// </summary>
        public bool ExisteManifestacionValorIdRegimen(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.ExisteManifestacionValorIdRegimen(objManifestacionValor);
        }

        /// <summary>
        /// Same check as above, but the DAL also matches on the prepedimento of the given object.
        /// </summary>
        public bool ExisteManifestacionValorIdRegimenIdPrepedimento(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.ExisteManifestacionValorIdRegimenIdPrepedimento(objManifestacionValor);
        }

        /// <summary>
        /// Inserts the declaration as a template record through the DAL; template records are read
        /// back by SelectManifestacionValorPlantilla.
        /// </summary>
        public void InsertarManifestacionValorPlantilla(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            objManifestacionValorDAL.InsertarManifestacionValorPlantilla(objManifestacionValor);
        }

        public void InsertarManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            objManifestacionValorDAL.InsertarManifestacionValor(objManifestacionValor);
        }

        public void UpdateManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            objManifestacionValorDAL.UpdateManifestacionValor(objManifestacionValor);
        }

        /// <summary>
        /// The passed object acts as the filter, and the list comes back exactly as the DAL builds
        /// it.
        /// </summary>
        public IList<ManifestacionValor> SelectManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectManifestacionValor(objManifestacionValor);
        }

        /// <summary>
        /// Inserts one invoice record linked to a declaration; reading it back takes the parent
        /// declaration through SelectManifestacionValorFacturas.
        /// </summary>
        public void InsertarManifestacionValorFacturas(ManifestacionValorFacturas objManifestacionValorFacturas)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            objManifestacionValorDAL.InsertarManifestacionValorFacturas(objManifestacionValorFacturas);
        }

        /// <summary>
        /// Returns whatever id the DAL finds for the declaration described by the object.
        /// </summary>
        public int SelectIdManifestacionValor(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectIdManifestacionValor(objManifestacionValor);
        }


        public IList<ManifestacionValorFacturas> SelectManifestacionValorFacturas(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectManifestacionValorFacturas(objManifestacionValor);
        }

        /// <summary>
        /// Totals are written here and read back per declaration through
        /// SelectManifestacionValorTotal.
        /// </summary>
        public void InsertarManifestacionValorTotal(ManifestacionValorTotal objManifestacionValorTotal)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            objManifestacionValorDAL.InsertarManifestacionValorTotal(objManifestacionValorTotal);
        }

        public IList<ManifestacionValorTotal> SelectManifestacionValorTotal(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectManifestacionValorTotal(objManifestacionValor);
        }

        public IList<ManifestacionValor> SelectManifestacionValorPlantilla(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectManifestacionValorPlantilla(objManifestacionValor);
        }

        /// <summary>
        /// Inserta un registro en el periodo, previamente habiendo generado un ID para la Manifestación de Valor
        /// </summary>
        /// <param name="objManifestacionValor"></param>
        /// <returns></returns>
        public int InsertarManifestacionValorByPeriodo(ManifestacionValor objManifestacionValor)
        {
            // Returns the id produced by the DAL insert, which callers can pass as idMvXPeriodo to
            // the period-based selects below.
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.InsertarManifestacionValorByPeriodo(objManifestacionValor);
        }


        /// <summary>
        /// Lists the declarations stored under the given period record id.
        /// </summary>
        public IList<ManifestacionValor> SelectManifestacionesValorByPeriodo(int idMvXPeriodo)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectManifestacionesValorByPeriodo(idMvXPeriodo);
        }

        /// <summary>
        /// Lists supplier value entries for the same period record id, through a separate DAL
        /// query.
        /// </summary>
        public IList<ManifestacionValor> SelectProveedorValorByPeriodo(int idMvXPeriodo)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.SelectProveedorValorByPeriodo(idMvXPeriodo);
        }

        /// <summary>
        /// Updates through the period-based DAL method rather than UpdateManifestacionValor.
        /// </summary>
        public void UpdateManifestacionValorByPeriodo(ManifestacionValor objManifestacionValor)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            objManifestacionValorDAL.UpdateManifestacionValorByPeriodo(objManifestacionValor);
        }

        /// <summary>
        /// Returns the supplier ids the DAL associates with the given prepedimento.
        /// </summary>
        public IList<int> GetListaProveedoresByIdPrepedimento(int idPrepedimento)
        {
            ManifestacionValorDAL objManifestacionValorDAL = new ManifestacionValorDAL();
            return objManifestacionValorDAL.GetListaProveedoresByIdPrepedimento(idPrepedimento);
        }
    }
}
