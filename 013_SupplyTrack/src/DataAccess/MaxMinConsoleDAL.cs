/*
 * Data access for MaxMinConsole records; only the select statement name is assigned here, so no
 * insert, update or delete names are set.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for MaxMinConsoleDAL.
    /// </summary>
    public class MaxMinConsoleDAL : GenericDAL<MaxMinConsole, int, MaxMinConsoleFinder>
    {
        public MaxMinConsoleDAL()
        {
            selectString = "SelectMaxMinConsole";
        }
    }
}
