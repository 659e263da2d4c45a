/*
 * Business-layer access to DUNSXEntidad records, which pair a DUNS string with an entity id. It
 * builds on the inherited GenericBLL operations. Each lookup creates a new DUNSXEntidadDAL and
 * returns its result unchanged. ApplyDUNSXEntidad writes a pairing and uses the DAL's existence
 * check to choose between the inherited Update and Insert.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class DUNSXEntidadBLL : GenericBLL<DUNSXEntidad, DUNSXEntidadDAL,Int32,DUNSXEntidad>
    {
        public DUNSXEntidadBLL(LoginInfo li):base(li)
        {
        }

        public IList<DUNSXEntidad> SelectDUNSWithEntidadTypeC(string DUNS)
        {
            DUNSXEntidadDAL objDUNSXEntidadDAL = new DUNSXEntidadDAL();
            return objDUNSXEntidadDAL.SelectDUNSWithEntidadTypeC(DUNS);
        }

        public IList<DUNSXEntidad> SelectDUNSWithEntidadTypeP(string DUNS)
        {
            DUNSXEntidadDAL objDUNSXEntidadDAL = new DUNSXEntidadDAL();
            return objDUNSXEntidadDAL.SelectDUNSWithEntidadTypeP(DUNS);
        }

        /// <summary>
        /// Acts as an upsert. ExistsDUNSCompany chooses Update when the pairing already exists and
        /// Insert otherwise. The record passed to either call has only DUNS and IdEntidad set.
        /// </summary>
        public void ApplyDUNSXEntidad(string duns, Int32 idCompany)
        {
            DUNSXEntidadDAL objDUNSXEntidadDAL = new DUNSXEntidadDAL();
            DUNSXEntidad obj = new DUNSXEntidad();
            obj.DUNS = duns;
            obj.IdEntidad = idCompany;
            // The check and the write are separate calls with no transaction here, so a concurrent
            // caller can act between them.
            if (objDUNSXEntidadDAL.ExistsDUNSCompany(obj))
            {
                Update(obj);
            }
            else
            {
                Insert(obj);
            }
        }

        public DUNSXEntidad SelectDUNSXEntidadByIdEntidad(int idEntidad)
        {
            DUNSXEntidadDAL objDUNSXEntidadDAL = new DUNSXEntidadDAL();
            return objDUNSXEntidadDAL.SelectDUNSXEntidadByIdEntidad(idEntidad);
        }
    }
}
