// Written for the build: data access of ComercioExteriorOBJ (its statements in the ComercioExterior SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Loads, inserts and updates ComercioExteriorOBJ through its own named statements. The lookup
    /// statement's name says it works from an invoice id. These sit beside the generic ids for the
    /// same type.
    /// </summary>
    public class ComercioExteriorDAL : GenericDAL<ComercioExteriorOBJ, int, ComercioExteriorOBJ>
    {
        public ComercioExteriorDAL()
        {
            selectString = "SelectComercioExterior";
            selectObjectString = "SelectObjectComercioExterior";
            insertString = "InsertObjectComercioExterior";
            updateString = "UpdateObjectComercioExterior";
            physicalDeleteString = "PhysicalDeleteComercioExterior";
        }

        public ComercioExteriorOBJ SelectComplementoComercioExteriorFromIdFactura(ComercioExteriorOBJ ceOBJ)
        {
            return Map.QueryForObject<ComercioExteriorOBJ>("SelectComplementoComercioExteriorFromIdFactura", ceOBJ);
        }

        public int InsertComercioExteriorOBJ(ComercioExteriorOBJ ceOBJ)
        {
            // The key from Map.Insert is unboxed straight to int, so the insert statement must
            // yield an Int32 key. A null result, or another numeric type such as a long, would
            // throw at this cast.
            return (int)Map.Insert("InsertComercioExteriorOBJ", ceOBJ);
        }

        public void UpdateComercioExteriorOBJ(ComercioExteriorOBJ ceOBJ)
        {
            Map.Update("UpdateComercioExteriorOBJ", ceOBJ);
        }
    }
}
