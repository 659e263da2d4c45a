/*
 * Gives GenericDAL the select statement name for Preorder records, which are searched with a
 * PreorderFinder.
 */
using System;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
	public class PreorderDAL : GenericDAL<Preorder, Int32 , PreorderFinder>
	{
		public PreorderDAL() : base() 
		{
			selectString = "SelectPreorder";
			
        }
	}
}
