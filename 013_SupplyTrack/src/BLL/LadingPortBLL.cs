/*
 * Thin business wrapper over LadingPortDAL for lading ports: each call builds a fresh DAL and
 * returns its result unchanged.
 */
using System.Collections.Generic;
using System.Collections;
using Brimelor.Shared.Enums;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class LadingPortBLL : GenericBLL<LadingPort, LadingPortDAL,int,LadingPort>  
    {


        public LadingPortBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }

        public IList<LadingPort> SelectLadingPort()
        {
            LadingPortDAL odal = new LadingPortDAL();

            IList<LadingPort> ladingPort = odal.SelectLadingPort();

            return ladingPort;
        }
        /// <summary>
        /// Returns an int from the DAL rather than a LadingPort object, passed through exactly as
        /// received.
        /// </summary>
        public int SelectLadingPortById(int IdPortLading)
        {
            LadingPortDAL odal = new LadingPortDAL();

            int ladingPort = odal.SelectLadingPortById(IdPortLading);

            return ladingPort;
        }
    }
}
