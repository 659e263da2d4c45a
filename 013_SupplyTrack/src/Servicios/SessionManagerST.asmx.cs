/*
 * Ends the caller's ASP.NET session: when a session exists, the web method abandons and empties
 * its state, blanks the login and password entries, and swallows any exception raised while doing
 * so.
 */
using System;
using System.Web;
using System.Web.Services;
using System.ComponentModel;

namespace SupplyTrack.Servicios
{
	/// <summary>
	/// Summary description for SessionManagerST.
	/// </summary>
	[WebService(Namespace = "urn:brimelor:BELVIREL.WS.SessionManagerST")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	[ToolboxItem(false)]
	public class SessionManagerST : System.Web.Services.WebService
	{
		[WebMethod(EnableSession = true)]
		public void EndSession()
		{
			if (Session != null)
			{
				try
				{
					Session.Abandon();
					Session.Clear();
					Session.RemoveAll();
					Session["Login"] = "";
					Session["Password"] = "";
					Session[""] = "";
					Session.Timeout = 0;
				}
				catch (Exception) { }
			}
		}
	}
}
