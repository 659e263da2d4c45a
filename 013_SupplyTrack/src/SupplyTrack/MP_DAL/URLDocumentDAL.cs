/*
 * Reads URL document records through the inherited generic DAL, whose select statement name the
 * constructor sets, and looks up a module's English or Spanish name through named iBATIS
 * statements.
 */
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description: Datos de site
    /// </summary>
    public class URLDocumentDAL : GenericDAL<URLDocument, int, URLDocumentFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public URLDocumentDAL()
        {
            selectString = "SelectURLDocument";
        }
        /// <summary>
        /// Returns null when the statement yields no row or a non-string value, because the as
        /// string cast does not throw.
        /// </summary>
        public string SelectModuleNameEnglish(string module)
        {
            if(mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject("SelectModuleNameEnglish", module) as string;
        }
        public string SelectModuleNameSpanish(string module)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject("SelectModuleNameSpanish", module) as string;
        }
    }//End of class
}
