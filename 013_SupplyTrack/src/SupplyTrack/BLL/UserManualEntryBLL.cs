/*
 * Builds a two-level manual tree from the manuals web service. It fetches the child entries that
 * match the caller's filter, joins their distinct parent ids into a comma-separated list, and
 * fetches those parents in the same culture. Each parent then gets its children, sorted by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class UserManualEntryBLL
    {
        public static List<ManualService.UserManualEntry> SelectManual(ManualService.UserManualEntryFinder finder)
        {
            List<ManualService.UserManualEntry> lstUserManualEntries = null;

            List<ManualService.UserManualEntry> lstUserManualChildEntries = null;            
            ManualService.Manual mannual = new ManualService.Manual();                 
            mannual.Url = ApplicationSettings.WSUrlManualsModule;
            string mlstIdUserManualEntry = string.Empty;

            try
            {
                // This sets the flag on the caller's own finder object, so the caller sees the
                // change after the call returns.
                finder.ChildEntries = true;
                lstUserManualChildEntries = mannual.selectChildEntries(finder).ToList();

                if (lstUserManualChildEntries != null && lstUserManualChildEntries.Count > 0)
                {
                    // Ids are sorted before Distinct, so children with parent ids 7, 3, 7 give
                    // "3,7".
                    mlstIdUserManualEntry = string.Join(",", lstUserManualChildEntries.OrderBy(childEntry => childEntry.IdUserManualEntryP).Select(childEntry => childEntry.IdUserManualEntryP.ToString()).Distinct().ToArray());

                    //Get parent entrys
                    ManualService.UserManualEntryFinder parentFinder = new ManualService.UserManualEntryFinder();
                    parentFinder.Culture = finder.Culture;
                    parentFinder.LstIdUserManualEntry = mlstIdUserManualEntry;
                    lstUserManualEntries = mannual.selectManualEntries(parentFinder).ToList();

                    // Children are matched to parents by IdUserManualEntryP, so each child lands
                    // under exactly one parent.
                    foreach (ManualService.UserManualEntry parentEntry in lstUserManualEntries)                    
                        parentEntry.LstUserManualChildEntries = lstUserManualChildEntries.Where(childEntry => childEntry.IdUserManualEntryP == parentEntry.IdUserManualEntry).OrderBy(childEntry => childEntry.Name).ToArray();
                    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // When no child entries come back, no parent query runs, and the caller gets an empty
            // list rather than null.
            return lstUserManualEntries ?? new List<ManualService.UserManualEntry>();
        }
    }
}
