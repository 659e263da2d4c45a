/*
 * Business-layer wrapper for scheduled report configuration parameters. Each query, insert or
 * delete method builds a new ScheduledReportConfigParameterDAL and passes its argument straight
 * through, so no state is kept between calls. GetResourceTraduction looks a key up in the resource
 * set named by the AppStrings app setting, and falls back to the key itself when the lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ScheduledReportConfigParameterBLL : GenericBLL<ScheduledReportConfigParameters, ScheduledReportConfigParameterDAL, int, ScheduledReportConfigParameters>
    {

        /// <summary>
        /// The login info goes only to the base constructor; none of the methods below read it.
        /// </summary>
        public ScheduledReportConfigParameterBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Recupera los parametros en base al idscheduled
        /// </summary>
        /// <param name="idScheduleREport"></param>
        /// <returns></returns>
        public IList<ScheduledReportConfigParameters> SelectByIdSchedule(int idScheduleREport)
        {
            // A fresh DAL on every call, and the list it returns comes back unchanged, with no
            // filtering at this layer.
            ScheduledReportConfigParameterDAL objDAL = new ScheduledReportConfigParameterDAL();
            return objDAL.SelectByIdSchedule(idScheduleREport);
        }

        public IList<ScheduledReportConfigParameters> SelectScheduledReportConfigParameters(ScheduledReportConfigParameters obj)
        {
            ScheduledReportConfigParameterDAL objDAL = new ScheduledReportConfigParameterDAL();
            return objDAL.SelectScheduledReportConfigParameters(obj);
        }

        public void DeletecheduledReportConfigParameters(ScheduledReportConfigParameters obj) {
            ScheduledReportConfigParameterDAL objDAL = new ScheduledReportConfigParameterDAL();
            objDAL.DeletecheduledReportConfigParameters(obj);
        }

        public void InsertScheduledReportConfigParameters(ScheduledReportConfigParameters obj) {
            ScheduledReportConfigParameterDAL objDAL = new ScheduledReportConfigParameterDAL();
            objDAL.InsertScheduledReportConfigParameters(obj);
        }

        

        /// <summary>
        /// Recupera la traduccion contra un archivo de recursos
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public String GetResourceTraduction(String resourceName)
        {
            System.Resources.ResourceManager resourceManager = null;
            string ObjectValue = null;
            try
            {
                // The base name comes from the AppStrings setting and resources are searched in
                // this assembly. A missing setting or resource set throws on this line or the
                // next, which ends in the catch with ObjectValue still null.
                resourceManager = new System.Resources.ResourceManager(System.Configuration.ConfigurationManager.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                ObjectValue = resourceManager.GetString(resourceName);
            }
            catch (Exception err) { ErrorLog.Insert(err); }
            // A missing, blank or failed lookup returns the key itself. For example,
            // GetResourceTraduction("lblSave") yields "lblSave" when the resource set has no such
            // entry.
            if (String.IsNullOrWhiteSpace(ObjectValue)) {
                ObjectValue = resourceName;
            }

            return ObjectValue;
        }
    }
}
