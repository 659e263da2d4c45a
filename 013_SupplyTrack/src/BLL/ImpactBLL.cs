using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ImpactBLL:GenericBLL <Impact,ImpactDAL,int,Impact>
    {
        public ImpactBLL(LoginInfo li)
            : base(li) {}



        /// <summary>
        /// Permite buscar  por argumentos
        /// </summary>
        /// <param name="Finder">Objeto con los argumentos a buscar</param>
        /// <returns></returns>
        public IList<Impact> SelectImpact(Impact Finder)
        {
            ImpactDAL DAL = new ImpactDAL();
            DAL.Map = mapper;
            try
            {
                return DAL.SelectImpact(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Impact; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Permite buscar Por ID
        /// </summary>
        /// <param name="Finder">Objeto con los argumentos a buscar</param>
        /// <returns></returns>
        public Impact SelectIDImpact(Impact Finder)
        {
            ImpactDAL DAL = new ImpactDAL();
            DAL.Map = mapper;
            try
            {
                return DAL.SelectIDImpact(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: Impact; Method: Select; Error " + ex.Message);
            }
        }
    }
}
