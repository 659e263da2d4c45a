/*
 * Business-logic class for OcurrenceProbability records; its one extra query hands the finder to a
 * mapper-bound DAL and returns the list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using Brimelor.Shared.Enums;


namespace SupplyTrack.BLL
{
    public class OcurrenceProbabilityBLL : GenericBLL<OcurrenceProbability,
        OcurrenceProbabilityDAL, int, OcurrenceProbability>
    {
        public OcurrenceProbabilityBLL(LoginInfo li)
            : base(li)
        {
        }

        public IList<OcurrenceProbability> SelectOcurrenceProbability(OcurrenceProbability Finder)
        {
            OcurrenceProbabilityDAL _Dal = new OcurrenceProbabilityDAL();
            _Dal.Map = mapper;

            try
            {
                return _Dal.SelectOcurrenceProbability(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: OcurrenceProbability; Method: Select; Error " + ex.Message);
            }
        }
    }
}
