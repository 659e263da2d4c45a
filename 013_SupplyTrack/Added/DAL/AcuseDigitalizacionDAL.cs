// Written for the build: data access of AcuseDigitalizacion (its statements in the AcuseDigitalizacion SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class AcuseDigitalizacionDAL : GenericDAL<AcuseDigitalizacion, int, AcuseDigitalizacion>
    {
        public AcuseDigitalizacionDAL()
        {
            selectString = "SelectAcuseDigitalizacion";
            selectObjectString = "SelectObjectAcuseDigitalizacion";
            insertString = "InsertObjectAcuseDigitalizacion";
            updateString = "UpdateObjectAcuseDigitalizacion";
            physicalDeleteString = "PhysicalDeleteAcuseDigitalizacion";
        }

        public AcuseDigitalizacion SearchAcuseDigitalizacionByIdAttachedFile(int idAttachedFile)
        {
            return Map.QueryForObject<AcuseDigitalizacion>("SearchAcuseDigitalizacionByIdAttachedFile", idAttachedFile);
        }
    }
}
