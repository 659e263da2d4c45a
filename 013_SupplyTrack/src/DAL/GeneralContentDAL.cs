/*
 * Binds GeneralContent records, keyed by string and searched with GeneralContentFinder, to mapped
 * statement ids by setting the inherited GenericDAL fields for select, insert, update and physical
 * delete.
 */
using System;
using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.BLL;


namespace SupplyTrack.DAL {
	public class GeneralContentDAL : GenericDAL<GeneralContent, String, GeneralContentFinder> {
    public GeneralContentDAL() {
			selectString = "SelectGeneralContent";
			insertString = "InsertObjectGeneralContent";
			updateString = "UpdateObjectGeneralContent";
			physicalDeleteString = "PhysicalDeleteObjectGeneralContent";
		}
	}
}
