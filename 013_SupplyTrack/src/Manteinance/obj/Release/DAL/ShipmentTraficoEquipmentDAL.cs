/*
 * Data access for ShipmentTraficoEquipment records. The constructor sets the insert, update and
 * select statement names for GenericDAL. The added methods fetch one record by its own id or by
 * IdShipmentTrafico, read a transbordo flag, and run a separate UpdateTraslado statement.
 */
using SupplyTrack.Objects;
using IBatisNet.Common;


namespace SupplyTrack.DAL
{
    public class ShipmentTraficoEquipmentDAL : GenericDAL<ShipmentTraficoEquipment, int, ShipmentTraficoEquipment>
    {  
         public ShipmentTraficoEquipmentDAL()               
        {
            insertString = "InsertShipmentTraficoEquipment";
            updateString = "UpdateShipmentTraficoEquipment";
            selectString = "SelectShipmentTraficoEquipment";
        }


          public ShipmentTraficoEquipment SelectShipmentTraficoEquipmentByIdShipmentTraficoEquipment(int idSTEquipment)
          {
              if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

              return mapper.QueryForObject<ShipmentTraficoEquipment>("SelectShipmentTraficoEquipmentByIdShipmentTraficoEquipment", idSTEquipment);
          }

        
          /// <summary>
          /// iBATIS.NET raises an error when QueryForObject gets more than one row, so each
          /// IdShipmentTrafico must match at most one row.
          /// </summary>
          public ShipmentTraficoEquipment SelectShipmentTraficoEquipmentByIdShipmentTrafico(int idST)
          {
              if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

              return mapper.QueryForObject<ShipmentTraficoEquipment>("SelectShipmentTraficoEquipmentByIdShipmentTrafico", idST);
          }

         

          public bool SelectTransbordo(int idST)
          {
              if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

              return mapper.QueryForObject<bool>("SelectTransbordo", idST);
          }

          /// <summary>
          /// Uses its own mapped statement rather than updateString, so the columns it writes are
          /// defined apart from the generic update.
          /// </summary>
          public void UpdateTraslado(ShipmentTraficoEquipment objSTE)
          {
              if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

              mapper.Update("UpdateTraslado", objSTE);
          }
    }
}
