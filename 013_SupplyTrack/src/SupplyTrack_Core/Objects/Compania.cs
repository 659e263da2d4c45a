/*
 * Serializable company entity that adds nothing beyond its base class.
 */
using System;

namespace SupplyTrack.Objects
{
	[Serializable]
	public class Compania : Entidad
	{
        public Compania() {}
    }
}
