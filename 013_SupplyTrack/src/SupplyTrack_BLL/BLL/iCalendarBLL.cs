/*
 * Empty class with no members, holding no state or behavior.
 */
#region Namespaces

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web.Security;
using System.Web;
using SupplyTrack.Exceptions;
using System.Net.Mail;

#endregion

namespace SupplyTrack.BLL
{
    public class iCalendarBLL
    {
    }
}
