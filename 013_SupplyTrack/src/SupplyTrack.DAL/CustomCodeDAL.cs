/// <summary>
/// DataAccesLayer - Logica del negocio.Template:Plantilla.DataAcceslayer.GenericDataAcceslayer.txt
/// </summary>

using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;



using IBatisNet.DataMapper;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class CustomCodeDAL : GenericDAL<CustomCode, int, CustomCodeFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomCodeDAL()
        {
        }

        public IList<CustomCode> SelectCustomsCodesLoaded(CustomCodeFinder finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomCode>("SelectCustomsCodesLoaded", finder);
        }


        public IList<CustomCode> SelectCustomsCodesDidnLoaded(CustomCodeFinder finder)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<CustomCode>("SelectCustomsCodesDidnLoaded", finder);
        }



        public String selectCustomCodeMX(CustomCode param)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<String>("selectCustomCodeMX", param);
        }


        public String GetCatalogueCustomCode(int p_IdCatalogo)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<String>("selectCatalogueCustomCode", p_IdCatalogo);
        }


        /// <summary>
        /// Metodo que devuelve el Custom Code del Catalogue pasado como parametro
        /// </summary>
        /// <param name="p_IdCatalogo"></param>
        /// <returns></returns>
        public String selectCatalogueCustomCodeTraffic(int p_IdCatalogo)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<String>("selectCatalogueCustomCodeTraffic", p_IdCatalogo);
        }

        /// <summary>
        /// generic method to query custom codes by a code value
        /// </summary>
        /// <param name="code">the code of the custom code to search for</param>
        /// <returns>a list of customCode instances</returns>
        public IList<CustomCode> SelectCustomCodeByCode(string code)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<CustomCode> result = mapper.QueryForList<CustomCode>("SelectCustomCodeByCode", code);

            return result;
        }

    }

}
