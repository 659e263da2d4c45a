/*
 * Picks and builds the service process for an incoming tunneled request. The service name is
 * parsed into a ServiceType, and the optional Culture parameter switches the current thread's
 * culture and UI culture. The ApplicationID parameter is then looked up as an external
 * application. A new ServerSession is shared by that lookup and by the returned process. An
 * unknown application, or a parsed mode with no matching case, ends in a ServiceException instead
 * of a process.
 */
using System;
using System.Web;
using System.Web.Services;
using InventoryEngine.Shared.Communication;
using SupplyTrack.BLL;
using SupplyTrack.InventoryEngine;
using SupplyTrack.InventoryEngine.Processes;
using SupplyTrack.InventoryEngine.Service;
using SupplyTrack.Objects;

namespace SupplyTrack.Servicios
{
    public partial class InventoryEngineSynchronization : TunnelingServer
    {

        protected override ServiceProcess create_process(string serviceName, System.Collections.Specialized.NameValueCollection parameters)
        {
            // Enum.Parse throws when the name is neither a member nor a number, and by default it
            // matches case exactly; a numeric string such as "99" still parses, to an undefined
            // value, and so reaches the default branch.
            ServiceType mode = (ServiceType)Enum.Parse(typeof(ServiceType), serviceName);
            string applicationID = parameters["ApplicationID"];
            string culture = parameters["Culture"];
            // The culture is set before the lookup and the process are built, so work done later
            // on this thread uses it; GetCultureInfo throws for an unrecognized culture name.
            if (culture != null)
            {
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo(culture);
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }

            ServerSession session = new ServerSession();
            ExternalApplicationBLL applicationbll = new ExternalApplicationBLL(session);
            ExternalApplication application = applicationbll.SelectByApplicationID(applicationID);
            if (application == null)
                throw new ServiceException("access denied, application not found.");

            // Each case hands the process the same session and application found above.
            switch (mode)
            {
                case ServiceType.Test:
                    return new TestProcess(session, application);
                case ServiceType.DataSynchronization:
                    return new DataSynchronizationProcess(session,application);
                case ServiceType.CompanySynchronization:
                    return new CompanySynchronizationProcess(session, application);
                case ServiceType.SyncWindowOpen:
                    return new SyncWindowOpenProcess(session, application);
                case ServiceType.SyncWindowClose:
                    return new SyncWindowCloseProcess(session, application);
                default:
                    throw new ServiceException("unknown mode: " + mode);
            }
        }

    }

}
