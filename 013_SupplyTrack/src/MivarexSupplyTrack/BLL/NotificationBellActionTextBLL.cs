/*
 * Looks up the bell notification text for a business event in ST_NotificationBellActionText and
 * returns it as a list. It queries through DataSetHelper with no DAL, takes only the first
 * matching row, and returns an empty list when no row matches. The call reads the session culture,
 * so it needs a current HTTP context whose session holds a culture value.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Web;

namespace SupplyTrack.BLL
{
    public class NotificationBellActionTextBLL
    {

        public List<string> GetBellNotifcationItemText(int? idBusinessEvent)
        {
            List<string> bellItemText = new List<string>();
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@IdBusinessEvent", SqlDbType.Int) };
                parameters[0].Value = idBusinessEvent;
                DataSet dst = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT TOP 1 * FROM ST_NotificationBellActionText WHERE IdBusinessEvent = @IdBusinessEvent", parameters);

               
                    string culture = "";
                    culture = (HttpContext.Current.Session["culture"].ToString().Contains("en")) ? "en-US" : "es-MX";

                    if (dst != null)
                    {
                        if (dst.Tables[0].Rows.Count > 0)
                        {
                            // Item 0 is the Texto column and item 1 is the Text column, and that
                            // order is fixed.
                            bellItemText.Add(dst.Tables[0].Rows[0]["Texto"].ToString());
                            bellItemText.Add(dst.Tables[0].Rows[0]["Text"].ToString());
                        }
                    }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bellItemText;
        }

    }
}
