using System.Xml.Serialization;
using Brimelor.InventoryEngine.Shared.Enums;

namespace SupplyTrack.Objects
{
	public class Almacen : Entidad
	{
		public Almacen()
		{
		}
	}
}
