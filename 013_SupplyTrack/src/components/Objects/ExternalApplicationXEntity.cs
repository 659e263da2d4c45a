/*
 * Maps one row of ST_ExternalApplicationXEntity, linking IdExternalApplication to IdEntidad.
 */
using System;
using Brimelor.Shared.ORM.DataAccess;

namespace SupplyTrack.Objects
{
    [Brimelor.Shared.ORM.DataAccess.Rename("ST_ExternalApplicationXEntity")]
    public class ExternalApplicationXEntity
    {
        /// <summary>
        /// Never written by inserts or updates.
        /// </summary>
        [PrimaryKey]
        [NotInsert]
        [NotUpdate]
        public int IdExternalApplicationXEntity { get; set; }
        public int IdExternalApplication { get; set; }
        public int IdEntidad { get; set; }
        /// <summary>
        /// Excluded from insert, update and select, so a select never fills this Guid.
        /// </summary>
        [NotInsert]
        [NotUpdate]
        [NotSelect]
        public Guid ObjectGuidEntity { get; set; }
    }
}
