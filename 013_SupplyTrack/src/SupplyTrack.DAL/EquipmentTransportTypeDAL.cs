/*
 * Inserts each EquipmentTransportType in the list as its own row through the mapped
 * "InsertEquipmentTransportType" statement, so an empty list writes nothing.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
	public class EquipmentTransportTypeDAL : GenericDAL<EquipmentTransportType, System.Int32, EquipmentTransportType>
	{
		public void InsertEquipmentTransportType(List<EquipmentTransportType> list)
		{
			// Gets the mapper from Mapper.Instance() when the inherited field is still unset.
			if (mapper == null) mapper = Mapper.Instance();

			//Insert the records
			foreach (EquipmentTransportType child in list)
			{
				mapper.Insert("InsertEquipmentTransportType", child);
			}
		}
	}
}
