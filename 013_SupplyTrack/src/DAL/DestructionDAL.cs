/*
 * Data access for Destruction records: the constructor names the mapped statements for the
 * inherited generic operations, and SelectDestructionFolio runs one extra query whose rows map to
 * ObjectWS.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using BRIRIVO.Objects.Utils;
using BRIRIVO.Logic;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class DestructionDAL : GenericDAL<Destruction, int, Destruction>
    {
        public DestructionDAL() 
        {
            this.selectObjectString = "SelectObjectDestruction";
            this.selectString = "SelectDestruction";
            this.insertString = "InsertDestruction";
            this.physicalDeleteString = "DeleteObjectDestruction";
            this.updateString = "UpdateObjectDestruction";
        }


        public IList<ObjectWS> SelectDestructionFolio(Destruction Finder)
        {
            // The mapper is fetched from the IBatisNet singleton on first use and reused
            // afterwards.
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            return this.mapper.QueryForList<ObjectWS>("SelectDestructionFolio", Finder);

        }
    }
}
