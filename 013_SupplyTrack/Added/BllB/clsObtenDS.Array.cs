// Written for the build: the form of LeerSPEnDataSet the BLLs call with an ArrayList's ToArray(typeof(object)).
using System;
using System.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public partial class clsObtenDS
    {
        /// <summary>Runs the stored procedure with the values (an array of objects) in the order of its parameters.</summary>
        public DataSet LeerSPEnDataSet(string storedProcedure, string connectionString, Array values)
        {
            object[] parameters = null;
            if (values != null)
            {
                parameters = new object[values.Length];
                values.CopyTo(parameters, 0);
            }
            return LeerSPEnDataSet(storedProcedure, connectionString, parameters);
        }
    }
}
