/*
 * Sets only the inherited insert command name for LoadCFDI records; nothing else is overridden.
 */
using System.Data.SqlClient;
using Brimelor.Shared;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL {
    public class LoadCFDIDAL : GenericDAL<LoadCFDI, int, LoadCFDI>{

        public LoadCFDIDAL()
        {
            insertString = "InsertCFDI";
        }
    }
}
