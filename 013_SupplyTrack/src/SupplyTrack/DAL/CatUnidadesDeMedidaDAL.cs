/*
 * Configures the generic data access base for Catalogo records by setting its select and insert
 * statement names in the constructor.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


using log4net;
using SupplyTrack.Client;

namespace SupplyTrack.BLL
{
    public class CatUnidadesDeMedidaDAL : GenericDAL<Catalogo, Int32, CatalogoFinder>
    {
        public CatUnidadesDeMedidaDAL()
        {
            selectString = "SelectCatalogoAll";
            insertString = "InsertObjectCatalogo";
        }
    }
}
