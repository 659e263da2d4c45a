/*
 * Business-layer access to MercanciasCFDI_OBJ records: every method creates a new
 * MercanciasCFDI_DAL and forwards its arguments to it, and the bulk insert makes one DAL call per
 * item.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class MercanciasCFDI_BLL
    {
        /// <summary>
        /// Items are inserted in list order through one DAL instance. An exception stops the loop,
        /// so later items are skipped. An empty list inserts nothing, and a null list throws at the
        /// foreach.
        /// </summary>
        public void InsertMercancias_CFDI_OBJ(List<MercanciasCFDI_OBJ> lstMercanciasOBJ)
        {
            MercanciasCFDI_DAL obj = new MercanciasCFDI_DAL();

            foreach (MercanciasCFDI_OBJ mOBJ in lstMercanciasOBJ)
            {
                obj.InsertMercancias_CFDI_OBJ(mOBJ);
            }
        }

        public IList<MercanciasCFDI_OBJ> SelectMercanciasCFDI_OBJFromIdComercioExterior(int IdComercioExterior)
        {
            MercanciasCFDI_DAL obj = new MercanciasCFDI_DAL();

            return obj.SelectMercanciasCFDI_OBJFromIdComercioExterior(IdComercioExterior);
        }

        public void DeleteMercanciasCFDI_OBJFromIdMercanciasCFDI(int IdMercanciasCFDI)
        {
            MercanciasCFDI_DAL obj = new MercanciasCFDI_DAL();

            obj.DeleteMercanciasCFDI_OBJFromIdMercanciasCFDI(IdMercanciasCFDI);
        }

        public void UpdateMercanciasCFDI_OBJ(MercanciasCFDI_OBJ mOBJ)
        {
            MercanciasCFDI_DAL obj = new MercanciasCFDI_DAL();

            obj.UpdateMercanciasCFDI_OBJ(mOBJ);
        }

        public IList<MercanciasCFDI_OBJ> SelectFillGridComentarios(int IdComercioExterior)
        {
            MercanciasCFDI_DAL obj = new MercanciasCFDI_DAL();

            return obj.SelectFillGridComentarios(IdComercioExterior);
        }
    }
}
