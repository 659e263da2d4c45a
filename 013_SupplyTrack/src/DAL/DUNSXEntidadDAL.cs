using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// All operations on our DUNSXEntidad objects are implemented here. This object
    /// inherits all basic operations from the GenericDAL. If a non-standard operation is needed,
    /// it can be added here or we can overload an existing generic method.
    /// </summary>
    public class DUNSXEntidadDAL : GenericDAL<DUNSXEntidad, Int32, DUNSXEntidad>
    {
        public DUNSXEntidadDAL()
            : base()
        {
            this.selectObjectString = "SelectDUNSXEntidadById";
            this.insertString = "InsertDUNSXEntidad";
            this.updateString = "UpdateDUNSXEntidad";
            this.physicalDeleteObjectString = "DeleteDUNSXEntidad";
        }


        public IList<DUNSXEntidad> SelectDUNSWithEntidadTypeC(string DUNS)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DUNSXEntidad>("SelectDUNSWithEntidadTypeC", DUNS);
        }

        public bool ExistsDUNSCompany(DUNSXEntidad obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Boolean>("ExistsDUNSCompany", obj);
        }

        public IList<DUNSXEntidad> SelectDUNSWithEntidadTypeP(string DUNS)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DUNSXEntidad>("SelectDUNSWithEntidadTypeP", DUNS);
        }
        public DUNSXEntidad SelectDUNSXEntidadByIdEntidad(int idEntidad)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DUNSXEntidad>("SelectDUNSXEntidadByIdEntidad", idEntidad);
        }
    }
}
