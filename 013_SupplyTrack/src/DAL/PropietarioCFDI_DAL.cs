/*
 * Inserts a CFDI owner record via a lazily fetched IBatisNet mapper.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class PropietarioCFDI_DAL
    {
        protected ISqlMapper mapper = null;

        public int InsertPropietarioCFDI_OBJ(PropietarioCFDI_OBJ pOBJ)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();

            // The unboxing cast throws if Insert returns null or a non-int value.
            return (int)this.mapper.Insert("InsertPropietarioCFDI_OBJ", pOBJ);
        }
    }
}
