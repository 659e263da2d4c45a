/*
 * Passes corporate reads and writes straight through to CorporateDAL: listing by a finder object,
 * fetching by id, inserting and updating. Each method builds its own CorporateDAL, so the class
 * keeps no state and the calls need no particular order.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using BrimelorD.Logic;
using SupplyTrack.DAL;
using InventoryEngine.Shared;

namespace SupplyTrack.BLL
{
    public class CorporateBLL
    {
        public IList<Corporate> SelectAllCorporate(CorporateFinder corporatef)
        {
            CorporateDAL corporateDAL = new CorporateDAL();
            IList<Corporate> corporateList = new List<Corporate>();
            // The list is whatever the DAL returns for the finder; nothing is filtered or checked
            // here.
            corporateList = corporateDAL.SelectAllCorporate(corporatef);

            return corporateList;
        }
        public Corporate SelectCorporateById(int IdCorporate)
        {
            CorporateDAL corporateDAL = new CorporateDAL();
            Corporate corporate = new Corporate();
            corporate = corporateDAL.SelectCorporateById(IdCorporate);

            return corporate;
        }

        public int Insert(Corporate corporate)
        {
            int id;
            CorporateDAL corporateDAL = new CorporateDAL();
            // The returned id comes from CorporateDAL.Insert unchanged.
            id = corporateDAL.Insert(corporate);

            return id;
        }

        public void Update(Corporate corporate)
        {
            CorporateDAL corporateDAL = new CorporateDAL();
            corporateDAL.Update(corporate);
        }
    }
}
