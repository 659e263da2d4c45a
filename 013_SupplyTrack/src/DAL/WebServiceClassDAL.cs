/*
 * Reads web-service configuration rows through its own iBATIS.NET mapper rather than a base class.
 * The constructor takes the Mapper.Instance() singleton, and both methods query through it.
 * SelectNameWebService sends only the name string, and SelectActiveWebServices sends null.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class WebServiceClassDAL
    {
        private ISqlMapper MAP;

        public WebServiceClassDAL()
        {

            if (MAP == null)
            {
                MAP = Mapper.Instance();

            }
        }

        public SupplyTrack.Objects.WebServiceClass SelectNameWebService(SupplyTrack.Objects.WebServiceClass objSW)
        {
            // objSW.Name must not be null, or ToString throws before any query runs.
            string name = objSW.Name.ToString();
            SupplyTrack.Objects.WebServiceClass wsObj =MAP.QueryForObject<SupplyTrack.Objects.WebServiceClass>("selectNameWebService", name);
          
            return wsObj;
        }

        public IList<SupplyTrack.Objects.WebServiceClass> SelectActiveWebServices() 
        {
            return MAP.QueryForList<SupplyTrack.Objects.WebServiceClass>("SelectActiveWebServices", null);
        }
    }
}
