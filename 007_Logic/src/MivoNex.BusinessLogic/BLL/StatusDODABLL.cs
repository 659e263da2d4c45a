using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;

using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class StatusDODABLL : GenericBLL<StatusDODA, StatusDODADAL, int, SupplyTrack.Objects.StatusDODA>
    {
        //Get conxtext for this layer
        private StatusDODADAL statusDODADAL = new StatusDODADAL();
        public StatusDODABLL(LoginInfo li)
            : base(li) { }

        /// <summary>
        /// This method is the search method (similar to queryForList)
        /// </summary>
        /// <param name="param">Object with the filters</param>
        /// <returns>StatusDODA list</returns>
        public override IList<StatusDODA> Select(StatusDODA param)
        {
            param.Culture = Culture.ToString();
            return base.Select(param);
        }

        /// <summary>
        ///  This method queries to the database in order to select information about a the StatusDODA base in a StatusDODA Code
        /// </summary>
        /// <param name="Code"> Code.</param> 
        /// <returns>StatusDODA Object.</returns>
        public StatusDODA SelectStatusByCode(string Code)
        {
            StatusDODA param = new StatusDODA() { Code = Code, Culture = this.Culture.ToString() };
            return statusDODADAL.SelectStatusByCode(param);
        }

        /// <summary>
        ///  This method selects a StatusDODA by a StatusDODA ID.
        /// </summary>
        /// <param name="IdStatusDODA"> StatusDODA Id.</param> 
        /// <returns>StatusDODA Object.</returns>
        public StatusDODA SelectStatusDODAById(int IdStatusDODA)
        {
            StatusDODA param = new StatusDODA() { IdStatusDODA = IdStatusDODA, Culture = this.Culture.ToString() };
            return statusDODADAL.SelectStatusDODAById(param);
        }
    }
}
