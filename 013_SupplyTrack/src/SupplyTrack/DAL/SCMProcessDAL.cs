/*
 * Queries SCM processes through iBATIS, either as a list filtered by a finder or as a single actor
 * record, both using the inherited mapper created lazily on first call.
 */
using System.Collections.Generic;
using System.Data.SqlClient; 
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de acceso a datos para los procesos SCM
    /// </summary>
    public class SCMProcessDAL : GenericDAL<SCMProcess, int, SCMProcess>
    {
        public SCMProcessDAL()
        {
            // SelectSCMProcess reads this same field, so renaming the statement here also changes
            // that method's query.
            selectString = "SelectSCMProcessAll";
        }

        public IList<SCMProcess> SelectSCMProcess(SCMProcess Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<SCMProcess>(this.selectString, Finder);
        }

        public SCMProcess SelectActorSCMProcessByID(SCMProcess Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<SCMProcess>("SelectActorSCMProcessByID", Finder);
        }
    }
}
