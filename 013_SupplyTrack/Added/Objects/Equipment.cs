// Written for the build: no first-commit file holds Equipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Equipment
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public string Description { get; set; }
        public decimal diameter { get; set; }
        public decimal EquipmentWeight { get; set; }
        public decimal Height { get; set; }
        /// <summary>
        /// idCatalogo has no storage of its own: it reads and writes IdCatalogo, so setting either
        /// spelling changes both. For example, setting idCatalogo to 7 makes IdCatalogo 7, and both
        /// read -1 until assigned.
        /// </summary>
        public int idCatalogo { get { return IdCatalogo; } set { IdCatalogo = value; } }
        public int IdCatalogo { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int IdUnitDimension { get; set; } = -1;
        public int IdUnitVolume { get; set; } = -1;
        public int IdUnitWeight { get; set; } = -1;
        public decimal Length { get; set; }
        public string name { get; set; }
        public decimal VolumeCapacity { get; set; }
        /// <summary>
        /// WeightCapacity is the only nullable measure; the other dimensions and capacities are
        /// plain decimals that read 0 when unset.
        /// </summary>
        public decimal? WeightCapacity { get; set; }
        public decimal Width { get; set; }
        /// <summary>
        /// UnitVolume and UnitWeight are text kept beside the IdUnitVolume and IdUnitWeight ids,
        /// with nothing here tying each text to its id.
        /// </summary>
        public string UnitVolume { get; set; }
        public string UnitWeight { get; set; }
    }
}
