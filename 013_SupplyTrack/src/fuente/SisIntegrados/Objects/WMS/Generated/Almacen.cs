/*
 * Declares Almacen as a subtype of Entidad that adds no members of its own.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
	public class Almacen : Entidad
	{
		public Almacen()
		{
		}
	}
}
