/*
 * Inserts a recipient record by handing it to a new DestinatarioCFDI_DAL and returning the int
 * that call produces.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using iTextSharp.text.xml.simpleparser;
using InventoryEngine.Shared;

namespace SupplyTrack.BLL
{
    public class DestinatarioCFDI_BLL
    {
        public int InsertDestinatarioCFDI_OBJ(DestinatarioCFDI_OBJ dOBJ)
        {
            DestinatarioCFDI_DAL destinatarioCFDI_DAL = new DestinatarioCFDI_DAL();

            return destinatarioCFDI_DAL.InsertDestinatarioCFDI_OBJ(dOBJ);
        }

    }
}
