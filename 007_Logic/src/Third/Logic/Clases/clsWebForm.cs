/*
 * Looks up a web form's id by calling the ST_WebFormSelect stored procedure with an id filter, a
 * name filter and an active flag. It returns idWebForm from the first row of the first result
 * table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    class clsWebForm
    {

        #region Metodos
            public static int ActualPageNameIdForm(string CNet, int idWebForm, string webFormName, bool active) 
            {
                SqlParameter[] arrayParam =
                 {
                    new SqlParameter("@idWebForm", SqlDbType.Int),
                    new SqlParameter("@webFormName", SqlDbType.NVarChar, 255),
                    new SqlParameter("@active", active)
                 };

                // An id of zero or less, or an empty name, leaves that parameter with no value, so
                // only the given filters are set.
                if (idWebForm > 0)
                    arrayParam[0].Value = idWebForm;
                
                if (webFormName != "")
                    arrayParam[1].Value = webFormName;
                
                
                try
                {
                    DataSet ds = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_WebFormSelect", arrayParam);
                    DataTable dtWebForm = ds.Tables[0];
                    // An empty result makes Rows[0] throw, and that exception reaches the caller.
                    return int.Parse(dtWebForm.Rows[0]["idWebForm"].ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        #endregion
    }
}
