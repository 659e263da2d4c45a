// Written for the build: data access of StatusAVCML (its statements in the StatusAVCML SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class StatusAVCMLDAL : GenericDAL<StatusAVCML, int, StatusAVCML>
    {
        public StatusAVCMLDAL()
        {
            selectString = "SelectStatusAVCML";
            selectObjectString = "SelectObjectStatusAVCML";
            insertString = "InsertObjectStatusAVCML";
            updateString = "UpdateObjectStatusAVCML";
            physicalDeleteString = "PhysicalDeleteStatusAVCML";
        }

        public int InsertStatusAVCML(StatusAVCML obj)
        {
            // The int cast requires the InsertStatusAVCML statement to return an int key; a null
            // result makes the cast throw.
            return (int)Map.Insert("InsertStatusAVCML", obj);
        }

        public StatusAVCML SelectStatusAVCML(int idStatusAVCML)
        {
            // Wraps the id in a new StatusAVCML so the statement reads IdStatusAVCML; for id 7
            // only that property is set and the others keep their defaults.
            return Map.QueryForObject<StatusAVCML>("SelectStatusAVCML", new StatusAVCML { IdStatusAVCML = idStatusAVCML });
        }

        public StatusAVCML SelectStatusAVCMLByCode(string code)
        {
            return Map.QueryForObject<StatusAVCML>("SelectStatusAVCMLByCode", code);
        }

        public IList<StatusAVCML> SelectActiveStatusAVCML(bool active)
        {
            // Culture is the calling thread's UI culture name, such as es-MX, so the rows can
            // differ by the thread that calls, not only by the active flag.
            return Map.QueryForList<StatusAVCML>("SelectActiveStatusAVCML", new System.Collections.Hashtable
                { { "Active", active }, { "Culture", System.Threading.Thread.CurrentThread.CurrentUICulture.Name } });
        }
    }
}
