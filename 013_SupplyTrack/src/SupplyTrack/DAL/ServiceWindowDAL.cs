/*
 * Binds the inherited select and insert statement ids for ServiceWindow and adds no methods of its
 * own.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{  
    public class ServiceWindowDAL : GenericDAL<ServiceWindow, int, ServiceWindowFinder> 
    {
        public ServiceWindowDAL() : base()
        {
            selectString = "SelectServiceWindow";
            insertString = "InsertServiceWindow";
        }
    }
}
