/*
 * Gives GenericDAL the statement names used to select, insert and physically delete
 * IncotermXInsurance records, which are searched with a RelFinder.
 */
using System;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	public class IncotermXInsuranceDAL : GenericDAL<IncotermXInsurance, Int32 , RelFinder>
	{
		public IncotermXInsuranceDAL() : base() 
		{
			selectString = "SelectIncotermXInsurance";
			insertString = "InsertObjectIncotermXInsurance";
			physicalDeleteObjectString = "PhysicalDeleteObjectIncotermXInsurance";
        }
	}
}
