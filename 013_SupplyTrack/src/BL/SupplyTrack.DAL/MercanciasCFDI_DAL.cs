/*
 * Maps records keyed by IdComercioExterior to named iBATIS statements: insert, a list by
 * IdComercioExterior, update, delete by id, and a second list query for a comments grid. Every
 * method first fills the mapper field from Mapper.Instance() if it is still null, so no setup is
 * needed before any call. The SQL behind each statement name lives in the mapper configuration.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using BrimelorD.Objects;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
   public class MercanciasCFDI_DAL
    {
       /// <summary>
       /// Null until the first method call on this instance assigns it; every later call reuses it.
       /// </summary>
       protected ISqlMapper mapper = null;

       public Int32 InsertMercancias_CFDI_OBJ(MercanciasCFDI_OBJ mOBJ)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           // The insert statement must yield its key as a boxed Int32, because this unboxing cast
           // throws on a null or differently typed result.
           return (Int32)mapper.Insert("InsertMercancias_CFDI_OBJ", mOBJ);
       }
       public IList<MercanciasCFDI_OBJ> SelectMercanciasCFDI_OBJFromIdComercioExterior(int IdComercioExterior)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForList<MercanciasCFDI_OBJ>("SelectMercanciasCFDI_OBJFromIdComercioExterior", IdComercioExterior);
       }
       public void DeleteMercanciasCFDI_OBJFromIdMercanciasCFDI(int IdMercanciasCFDI)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           mapper.Delete("DeleteMercanciasCFDI_OBJFromIdMercanciasCFDI", IdMercanciasCFDI);
       }
       public void UpdateMercanciasCFDI_OBJ(MercanciasCFDI_OBJ mOBJ)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           mapper.Update("UpdateMercanciasCFDI_OBJ", mOBJ);
       }

       public IList<MercanciasCFDI_OBJ> SelectFillGridComentarios(Int32 IdComercioExterior)
       {
           if (mapper == null)
               mapper = Mapper.Instance();
           return mapper.QueryForList<MercanciasCFDI_OBJ>("SelectFillGridComentarios", IdComercioExterior);
       }
    }
}
