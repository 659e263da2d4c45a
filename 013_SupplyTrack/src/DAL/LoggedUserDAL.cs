/*
 * Sets only insert and physical-delete statement ids for LoggedUser, which is keyed by string and
 * serves as its own finder.
 */
using System;
using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL {
	public class LoggedUserDAL : GenericDAL<LoggedUser, String, LoggedUser> {
		public LoggedUserDAL() {
			physicalDeleteString = "PhysicalDeleteLoggedUser";
			insertString = "InsertObjectLoggedUser";
		}
	}
}
