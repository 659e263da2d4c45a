/*
 * Code-behind for a popup that renames package identifiers shown in a nested grid. The root grid's
 * data source gets its business object from odsRootIdentifiers_ObjectCreating, and its package
 * filter from the IdBLPackage query-string value in odsRootIdentifiers_Selecting. When the grid
 * posts back, updatePackageIdentifiers decodes the "id=value;" text in the record's UpdatedValues
 * field and saves each entry through PackageIdentifierBLL. findValue reads the same "key=value;"
 * format from the hidden field, and SelectChildIdentifiers returns the children of one identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using System.Text.RegularExpressions;
using Obout.Grid;
using System.Drawing.Printing;
using System.Data;
using System.Collections;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPackageIdentifiers : SupplyTrackPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Cleared on every request, so a message shows only for the postback that set it.
            lblMessages.Text = string.Empty;

                 if (!IsPostBack)
                 {

                 }
                 
         }

        /// <summary>
        /// Loads the identifiers whose parent is the given identifier; the search goes through
        /// Finder.IdIdentifierP.
        /// </summary>
        public static IList<PackageIdentifier> SelectChildIdentifiers(int IdPackageIdentifier)
        {
            LoginInfo loginInfo = getLoginInfo();
            IList<PackageIdentifier> retImeiAsign = null;

            PackageIdentifierBLL SNAssignBLL = new PackageIdentifierBLL(loginInfo);
            PackageIdentifierFinder Finder = new PackageIdentifierFinder();

            Finder.IdIdentifierP = IdPackageIdentifier;

            try
            {
                retImeiAsign = SNAssignBLL.Select(Finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

            return retImeiAsign;
        }

        /// <summary>
        /// Returns the value after "key=" in the hidden field, or null if the field is empty or has
        /// no match. For "12=A;15=B;" and key "15", the match is ";15=B;", the leading ';' is
        /// dropped, the text is cut at the first ';' and "B" is returned; for key "12" the greedy
        /// match runs to the last ';', but the cut at the first ';' still yields "A".
        /// </summary>
        protected string findValue(string key)
        {
            Regex exp = new Regex("(^|;)(" + key + "=)(.)*;");

            if (hdnChangedIdentifiers.Value != string.Empty) { 
            Match m = exp.Match(hdnChangedIdentifiers.Value);

            if (m.Success)
            {
                string retValue = m.Value.Substring(m.Value.StartsWith(";") ? 1 : 0);
                retValue = retValue.Substring(0, retValue.IndexOf(";"));
                int index = retValue.IndexOf("=");
                return retValue.Substring(index + 1);
            }
            }
            return null;
        }

        protected void odsRootIdentifiers_ObjectCreating(object sender, ObjectDataSourceEventArgs e)
        {
            e.ObjectInstance = new PackageIdentifierBLL(getLoginInfo());
        }

        /// <summary>
        /// Turns items like "15=B" into key 15 and value B; a repeated key keeps its last value.
        /// Each item needs at least one '=', and any text after a second '=' is dropped.
        /// </summary>
        Dictionary<string, string> getUpdatedIdentifiersDictionary(string[] changedIdentifiers)
        {
            Dictionary<string, string> retValue = new Dictionary<string, string>();

            foreach (string item in changedIdentifiers)
            {
                string[] values = item.Split('=');
                retValue[values[0]] = values[1];
            }

            return retValue;
        }

        /// <summary>
        /// Handles the grid's update event. UpdatedValues holds "id=newNumber;" pairs. Empty
        /// entries are dropped before they are parsed.
        /// </summary>
        protected void updatePackageIdentifiers(object sender, GridRecordEventArgs e)
        {

            char[] separators = { ';' };
            string[] nuevoValor;
            PackageIdentifier MyPackageIdentifier;
            PackageIdentifierBLL bll = new PackageIdentifierBLL(getLoginInfo());

            string modifiedKeys = e.Record["UpdatedValues"].ToString();
            if (modifiedKeys != string.Empty)
            {
                nuevoValor = modifiedKeys.Split(separators, StringSplitOptions.RemoveEmptyEntries);


                try
                {

                    Dictionary<string, string> modifiedRecords = getUpdatedIdentifiersDictionary(nuevoValor);
                    // The copy is what the BLL receives, so the dictionary being enumerated stays
                    // unchanged; a key no longer present in the copy is skipped.
                    Dictionary<string, string> modifiedRecordsCopy = new Dictionary<string, string>(modifiedRecords);

                    if (modifiedRecords.Count > 0)
                    {
                        int index;

                        foreach (KeyValuePair<string, string> item in modifiedRecords)
                        {
                            if (modifiedRecordsCopy.ContainsKey(item.Key))
                            {
                                // Keys that are not positive integers are ignored, as are ids that
                                // Select does not find.
                                if (int.TryParse(item.Key, out index) && index > 0)
                                {
                                    MyPackageIdentifier = bll.Select(index);
                                    if (MyPackageIdentifier != null)
                                        bll.UpdatePackageIdentifierNumber(MyPackageIdentifier, modifiedRecordsCopy);
                                }
                            }
                        }
                    }

                }
                catch (SupplyTrackValidationException ex)
                {
                    throw ex;
                }
            }

            // Reached after any update pass that raises no exception, including one with an empty
            // UpdatedValues.
            throw new Exception("Success");
        }

        protected void odsRootIdentifiers_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
        {

            // Examples: "7" gives idBlPackage 7 and an empty list; "7,9" gives -1 and the raw text
            // "7,9"; a missing value gives "", which becomes -1. A single non-numeric value makes
            // int.Parse throw.
            string IdBLPackage = Request.QueryString["IdBLPackage"] != null ? Request.QueryString["IdBLPackage"].ToString() : "";


            string[] lstIdPackages = IdBLPackage.Split(',');
            switch (lstIdPackages.Length)
            {
                case 0: break;
                case 1:
                    {
                        string id = lstIdPackages[0].Length > 0 ? lstIdPackages[0] : "-1";
                        e.InputParameters["idBlPackage"] = int.Parse(id);
                        e.InputParameters["lstIdBLPackages"] = string.Empty;
                        break;
                    }
                default:
                    {
                        e.InputParameters["idBlPackage"] = -1;
                        e.InputParameters["lstIdBLPackages"] = IdBLPackage;
                        break;
                    }

            }

        }
    }
}
