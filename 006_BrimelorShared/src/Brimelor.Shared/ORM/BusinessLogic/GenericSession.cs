/*
 * Contract for a session: implementers expose the DataConnection used for data access.
 */
using Brimelor.Shared.ORM.DataAccess;

namespace Brimelor.Shared.ORM.BusinessLogic
{
    public interface GenericSession
    {
        DataConnection Connection
        {
            get;
        }
    }
}
