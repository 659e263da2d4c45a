/*
 * Data access for Cause records. The constructor points GenericDAL's insert, select and update at
 * named statements, and the other methods run further named queries, filling mapper from
 * Mapper.Instance() when it is unset.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
	public class CauseDAL : GenericDAL<Cause, Int32 , CauseFinder>
	{
		public CauseDAL() : base() 
        {
            insertString = "InsertCause"; //DUMMY PARA PODER INSERTAR
            selectString = "SelectCauseLng"; //SELECCIONAR CAUSA
            updateString = "UpdateCauseLng"; // UPDATEAR CAUSE
        }


        public int InsertLng(Cause Causa)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Insert returns an object that is cast to int here; a null result makes the cast
            // throw.
            return (int)mapper.Insert("InsertCauseLng", Causa);

        }
        public IList<Cause> SelectAllCauses(Cause finder)
        {
            // Unlike the other methods, this one does not fill mapper, so mapper must already be
            // set.
            return mapper.QueryForList<Cause>("SelectAllCauses", finder);
        }
        public virtual IList<Cause> SelectByName(CauseFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Cause>("SelectByNameDescription", param);
        }
    }
}
