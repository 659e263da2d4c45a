/*
 * Forwards inserts, lookups and deletes of specific-description records to
 * DescripcionesEspecificasCFDI_DAL, adding no logic of its own. Each method creates a fresh DAL
 * object, so the class holds no state between calls. Records are listed by a parent
 * IdMercanciasCFDI and deleted by their own id.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using iTextSharp.text.xml.simpleparser;
using InventoryEngine.Shared;

namespace SupplyTrack.BLL
{
    public class DescripcionesEspecificasCFDI_BLL
    {
        public int InsertDescripcionesEspecificasCFDI_OBJ(DescripcionesEspecificasCFDI_OBJ deOBJ)
        {
            DescripcionesEspecificasCFDI_DAL descripcionesEspecificasCFDI_DAL = new DescripcionesEspecificasCFDI_DAL();

            // The int from the DAL insert is passed back as is.
            return descripcionesEspecificasCFDI_DAL.InsertDescripcionesEspecificasCFDI_OBJ(deOBJ);
        }

        public IList<DescripcionesEspecificasCFDI_OBJ> SelectDescripcionesEspecificasCFDI_OBJFromIdMercanciasCFDI(int IdMercanciasCFDI)
        {
            DescripcionesEspecificasCFDI_DAL descripcionesEspecificasCFDI_DAL = new DescripcionesEspecificasCFDI_DAL();

            // Callers pass the parent merchandise id here, not a description id.
            return descripcionesEspecificasCFDI_DAL.SelectDescripcionesEspecificasCFDI_OBJFromIdMercanciasCFDI(IdMercanciasCFDI);
        }

        public void DeleteDescripcionesEspecificasCFDI_OBJFromIdDescripcionesEspecificasCFDI(int IdDescripcionesEspecificasCFDI)
        {
            DescripcionesEspecificasCFDI_DAL descripcionesEspecificasCFDI_DAL = new DescripcionesEspecificasCFDI_DAL();
            // Deletes one record by its own id; any exception from the DAL reaches the caller.
            descripcionesEspecificasCFDI_DAL.DeleteDescripcionesEspecificasCFDI_OBJFromIdDescripcionesEspecificasCFDI(IdDescripcionesEspecificasCFDI);
        }
    }
}
