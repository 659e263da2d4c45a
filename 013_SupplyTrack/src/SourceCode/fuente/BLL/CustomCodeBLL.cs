/*
 * Reads customs-code data by delegating each call to a new CustomCodeDAL and returning its results
 * unchanged. Nothing is cached or validated here, and, unlike the case-solution layer, no mapper
 * is assigned to the DAL.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CustomCodeBLL : GenericBLL<CustomCode, CustomCodeDAL, int, CustomCodeFinder>
    {
        public CustomCodeBLL(LoginInfo li) : base(li) { }
        /// <summary>
        /// The Loaded and DidnLoaded queries take the same CustomCodeFinder type, so one finder
        /// instance can be passed to both.
        /// </summary>
        public IList<CustomCode> SelectCustomsCodesLoaded(CustomCodeFinder finder)
        {
            CustomCodeDAL dal = new CustomCodeDAL();
            IList<CustomCode> ls = dal.SelectCustomsCodesLoaded(finder);
            return ls;
        }
        public IList<CustomCode> SelectCustomsCodesDidnLoaded(CustomCodeFinder finder)
        {
            CustomCodeDAL dal = new CustomCodeDAL();
            IList<CustomCode> ls = dal.SelectCustomsCodesDidnLoaded(finder);
            return ls;
        }

        /// <summary>
        /// Numero de pedimento.
        /// </summary>
        public string selectCustomCodeMX(CustomCode param)
        {
            CustomCodeDAL dal = new CustomCodeDAL();
            string code = dal.selectCustomCodeMX(param);
            return code;
        }

        /// <summary>
        /// Regresa el codigo asignado al Catalogo de Codigo Aduanal.
        /// </summary>
        /// <param name="p_Idcatalogo">IdCustomCode.</param>
        /// <returns>Catalogo de Codigo Aduanal.</returns>
        public string GetCatalogueCustomCode(int p_Idcatalogo)
        {
            var _dalObj = new CustomCodeDAL();
            string _typeName = _dalObj.GetCatalogueCustomCode(p_Idcatalogo);
            return _typeName;
        }

        /// <summary>
        /// Takes the same catalogue id as GetCatalogueCustomCode but calls a different DAL query,
        /// so the two may return different text for the same id.
        /// </summary>
        public string selectCatalogueCustomCodeTraffic(int p_Idcatalogo)
        {
            var dal = new CustomCodeDAL();
            string _typeName = dal.selectCatalogueCustomCodeTraffic(p_Idcatalogo);
            return _typeName;
        }

        public IList<CustomCode> SelectCustomCodeByCode(string code)
        {
            var dal = new CustomCodeDAL();
            return dal.SelectCustomCodeByCode(code);
        }


    }
}
