/*
 * Records user actions in an audit log tied to the current web request. Each instance overload of
 * InsertLogAction fills a LogAction with the login, the current time, the caller's IP, and the web
 * form matched from the request path, then inserts it through LogActionDAL. The static overload
 * uses reflection on a type's attributes to build a description and a document id, then calls the
 * three-argument overload for the current LoginInfo. Every path except the report needs
 * HttpContext.Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Tools;
using System.Reflection;

namespace SupplyTrack.BLL
{
    public partial class LogActionBLL : GenericBLL<LogAction, LogActionDAL, int, LogActionFinder>
    {
        public LogActionBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Get the page name using the HttpContext.UrlReferrer for a given user.
        /// </summary>
        /// <returns>SupplyTrack WebForm name</returns>
        private String GetPageName()
        {
            // The page name is the last segment of the absolute path: "/app/Orders.aspx" gives
            // "Orders.aspx", and a path ending in "/" gives an empty string.
            String[] splitpagename;
            // The referrer comes first, so the form that sent the request is logged. The request's
            // own URL is used only when no referrer header arrived.
            if (HttpContext.Current.Request.UrlReferrer != null)
                splitpagename = HttpContext.Current.Request.UrlReferrer.AbsolutePath.Split('/');
            else
                splitpagename = HttpContext.Current.Request.Url.AbsolutePath.Split('/');

            return splitpagename[splitpagename.GetUpperBound(0)];
        }

        /// <summary>
        /// Returns the IdWebForm of the WebForm matching the current page name
        /// </summary>
        /// <returns></returns>
        private int ActualPageNameidForm()
        {
            WebFormFinder findObject = new WebFormFinder();
            findObject.WebFormName = GetPageName();

            IList<WebForm> webformlist = null;
            WebFormDAL webformdal = new WebFormDAL();
            webformlist = webformdal.Select(findObject);
            WebForm webformobject = new WebForm();
            // Only the first matching web form is used. If no form matches, a coded validation
            // exception is thrown and the log insert never happens.
            if (webformlist.Count > 0)
            {
                webformobject = webformlist[0];
            }
            else {
                throw new SupplyTrackValidationException("1BLL304");
            }
            return webformobject.IdWebForm;
        }

        /// <summary>
        /// Returns the Ip address of a given request from a particular user.
        /// </summary>
        /// <returns></returns>
        private String GetIpAddress()
        {
            //IP that sent the Http request
            string LsDireccionIP = HttpContext.Current.Request.UserHostAddress;
            return LsDireccionIP;
        }

        /// <summary>
        /// Adds a LogAction of a specific kind with a custom description.
        /// </summary>
        /// <param name="idAction">The kind of LogAction. See Action Table</param>
        /// <param name="description">The custom description to enter.</param>
        /// <returns>True for success</returns>
        public bool InsertLogAction(int idAction, String description)
        {
            LogAction logActionObject = new LogAction();

            logActionObject.Login = login;
            logActionObject.Id_action = idAction;
            // Local server time, not UTC.
            logActionObject.Action_date = DateTime.Now;
            logActionObject.Ip = GetIpAddress();
            // This lookup runs before the insert and throws when the page name is not a registered
            // WebForm, so no row is written in that case.
            logActionObject.Id_form = ActualPageNameidForm();
            logActionObject.Description = description;

            LogActionDAL LogActionDAL = new LogActionDAL();
            // The insert's return value is ignored, so the method returns true whenever Insert
            // does not throw.
            int result = LogActionDAL.Insert(logActionObject);

            return true;
        }

        /// <summary>
        /// Adds a LogAction of a specific kind with a custom description and id.
        /// </summary>
        /// <param name="idAction">The kind of LogAction. See Action Table</param>
        /// <param name="description">The custom description to enter.</param>
        /// <param name="idDocument">The Id tied to the action</param>
        /// <returns>True for success</returns>
        public bool InsertLogAction(int idAction, String description, int idDocument) {
            LogAction logActionObject = new LogAction();

            logActionObject.Login = login;
            logActionObject.Id_action = idAction;
            logActionObject.Action_date = DateTime.Now;
            logActionObject.Ip = GetIpAddress();
            logActionObject.Id_form = ActualPageNameidForm();
            logActionObject.Description = description;
            logActionObject.IdDocument = idDocument;

            LogActionDAL LogActionDAL = new LogActionDAL();
            int result = LogActionDAL.Insert(logActionObject);

            return true;
        }

        /// <summary>
        /// Logs an action for a type. genericValue is either an instance of that type or a boxed
        /// int primary key.
        /// </summary>
        public static void InsertLogAction(BLLAction action, Type supplyTrackObjectType, Object genericValue) {
            String logDescription = String.Empty;
            String SupplyTrackTable = String.Empty;
            String properties = String.Empty;

            // With no GenerateLogActionAttribute, logging happens by default. Only the first
            // attribute's GeneratesLogAction can turn it off.
            GenerateLogActionAttribute[] verifier = (GenerateLogActionAttribute[])(supplyTrackObjectType.GetCustomAttributes(typeof(GenerateLogActionAttribute), true));
            SupplyTrackTableAttribute[] table = (SupplyTrackTableAttribute[])(supplyTrackObjectType.GetCustomAttributes(typeof(SupplyTrackTableAttribute), true));
            if (verifier.Length == 0 || verifier[0].GeneratesLogAction)
            {
                // The logged name comes from SupplyTrackTableAttribute, or from the type's own
                // name when that attribute is missing.
                if (table.Length > 0)
                    SupplyTrackTable = table[0].TableName;
                else
                    SupplyTrackTable = supplyTrackObjectType.Name;
                PropertyInfo[] genericObject = supplyTrackObjectType.GetProperties();
                Object OrdenTrabajo = null;
                foreach (PropertyInfo propertyInfo in genericObject)
                {
                    KeyPropertyAttribute[] value = (KeyPropertyAttribute[])(propertyInfo.GetCustomAttributes(typeof(KeyPropertyAttribute), true));
                    if (value.Length > 0)
                    {
                        // The match must be exact, so a subclass instance falls to the boxed-key
                        // branch. For an exact instance, the primary key becomes the document id
                        // and the other key properties are appended as "Name=value, ".
                        if (genericValue != null)
                            if (genericValue.GetType() == supplyTrackObjectType)
                            {
                                if (value[0].IsPrimaryKey)
                                    OrdenTrabajo = propertyInfo.GetValue(genericValue, null);
                                else
                                    properties += propertyInfo.Name + "=" + propertyInfo.GetValue(genericValue, null) + ", ";
                            }
                            else
                            {
                                if (value[0].IsPrimaryKey)
                                {
                                    if (genericValue is int)
                                        OrdenTrabajo = genericValue;
                                }
                            }
                    }
                }
                // The trailing separator is removed: "Code=5, Line=2, " becomes "Code=5, Line=2",
                // and the description becomes " Orders, Code=5, Line=2", with a leading space
                // because logDescription starts empty.
                if (properties.EndsWith(", "))
                    properties = properties.Substring(0, properties.Length - 2);
                logDescription = logDescription + " " + SupplyTrackTable + (properties != String.Empty ? ", " + properties : String.Empty);
                // Any failure is swallowed, such as a missing HttpContext or an unmatched form, so
                // logging problems never reach the caller.
                try
                {
                    LoginInfo info = LoginInfo.CurrentLoginInfo;
                    LogActionBLL LogAction = new LogActionBLL(info);
                    // A missing or non-int primary key is stored as document id -1.
                    LogAction.InsertLogAction((int)action, logDescription, (OrdenTrabajo != null && OrdenTrabajo is int) ? (int)OrdenTrabajo : -1);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Passes the caller's parameters unchanged to the ST_GetUserActionReport stored procedure
        /// and returns its DataSet.
        /// </summary>
        public DataSet GetUserActionReport(SqlParameter[] arrParameters)
        {
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_GetUserActionReport", arrParameters);
        }
    }
}   
