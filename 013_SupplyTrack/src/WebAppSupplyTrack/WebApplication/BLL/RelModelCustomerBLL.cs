/*
 * Business-logic class for RelModelCustomer records that adds nothing to GenericBLL: it fixes the
 * entity, its DAL, an Int32 key and RelPartModelLocationFinder as search type, and passes the
 * login info to the base constructor.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Ionic.Zip;
using SupplyTrack.Utility;
using System.Web.Services.Protocols;
using Renci.SshNet;

/// <summary>
/// Summary description for RelModelCustomerBLL
/// </summary>

namespace SupplyTrack.BLL
{
    public class RelModelCustomerBLL : GenericBLL<RelModelCustomer, RelModelCustomerDAL, Int32, RelPartModelLocationFinder>
    {
        public RelModelCustomerBLL(LoginInfo info)
            : base(info)
        {
        }
    }
}
