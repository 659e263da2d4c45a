/*
 * Data-access class for RelQuotationServiceShipCompany relation rows on GenericDAL, keyed by Int32
 * and searched with RelFinder.
 */
using System;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	/// <summary>
	/// Summary description for RelQuotationServiceShipCompanyDAL.
	/// </summary>
    public class RelQuotationServiceShipCompanyDAL : GenericDAL<RelQuotationServiceShipCompany,Int32,RelFinder>
	{
		/// <summary>
		/// Only insert, physical delete and select statements are named, so no update or
		/// logical-delete statement id is assigned here.
		/// </summary>
		public RelQuotationServiceShipCompanyDAL()
		{
			insertString = "InsertObjectRelQuotationServiceShipCompany";
			physicalDeleteObjectString = "PhysicalDeleteObjectRelQuotationServiceShipCompany";
			selectString = "SelectRelQuotationServiceShipCompany";
		}
	}
}
