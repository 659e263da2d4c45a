/*
 * Loads external web service definitions together with their parameters. The constructor names
 * only the list statement. Both Select overrides fetch the service rows first and then, for each
 * one, query WebServiceExternalParameterDAL by IdWebServiceExternal and append the results to that
 * service's Parameters. One call therefore costs the first query plus one query per returned
 * service.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class WebServiceExternalDAL : GenericDAL<WebServiceExternal, int, WebServiceExternal>
    {
        public WebServiceExternalDAL()
        {
            selectString = "SelectWebServiceExternal";
        }

        public override IList<WebServiceExternal> Select(WebServiceExternal param)
        {
            IList<WebServiceExternal> response = base.Select(param);
            
            // For three services this loop issues three parameter queries after the list query,
            // and an empty result issues none.
            foreach(WebServiceExternal obj in response)
            {
                WebServiceExternalParameterDAL dal = new WebServiceExternalParameterDAL();

                WebServiceExternalParameter parameter = new WebServiceExternalParameter();
                parameter.IdWebServiceExternal = obj.IdWebServiceExternal;

                IList<WebServiceExternalParameter> parms = dal.Select(parameter);

                foreach (WebServiceExternalParameter prm in parms)
                {
                    // Adds rather than replaces, so any items already in Parameters are kept.
                    obj.Parameters.Add(prm);
                }
            }

            return response;
        }

        public override WebServiceExternal Select(int id)
        {
            string selectOperation = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();

            selectOperation = "SelectObjectWebServiceExternal";
            WebServiceExternal objWebServiceExternal = new WebServiceExternal();

            objWebServiceExternal = mapper.QueryForObject<WebServiceExternal>(
                selectOperation, id);

            // A missing id leaves the object null, skips the parameter lookup and returns null.
            if (objWebServiceExternal != null)
            {
                WebServiceExternalParameterDAL dal = new WebServiceExternalParameterDAL();
                WebServiceExternalParameter param = new WebServiceExternalParameter();
                param.IdWebServiceExternal = objWebServiceExternal.IdWebServiceExternal;

                IList<WebServiceExternalParameter> parms = dal.Select(param);

                foreach (WebServiceExternalParameter prm in parms)
                {
                    objWebServiceExternal.Parameters.Add(prm);
                }
            }

            return objWebServiceExternal;
        }
    }
}
