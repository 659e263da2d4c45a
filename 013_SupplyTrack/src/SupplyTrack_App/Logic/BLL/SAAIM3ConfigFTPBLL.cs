/*
 * Business-layer class for SAAIM3ConfigFTP that exposes SelectAll by forwarding to one
 * SAAIM3ConfigFTPDAL. That DAL is created with the instance and reused across calls, with no
 * filtering or error handling added.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class SAAIM3ConfigFTPBLL : GenericBLL<SAAIM3ConfigFTP, SAAIM3ConfigFTPDAL, int, SAAIM3ConfigFTP>
    {
        private SAAIM3ConfigFTPDAL objSAAIM3ConfigFTPDAL = new SAAIM3ConfigFTPDAL();        
        public SAAIM3ConfigFTPBLL(LoginInfo li) : base(li) { }

        public IList<SAAIM3ConfigFTP> SelectAll()
        {
            return objSAAIM3ConfigFTPDAL.SelectAll();
        }
    }
}
