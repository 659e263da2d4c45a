/*
 * Lists report-balance types for a culture through one named mapper statement.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;


namespace SupplyTrack.DAL
{
	public class Tipo_ReporteSaldoDAL : GenericDAL<Tipo_ReporteSaldo, int, Tipo_ReporteSaldo> 
    {
	    public Tipo_ReporteSaldoDAL():base()
		{
			
		}

        /// <summary>
        /// The whole object is passed as the parameter; the mapper is created on first use.
        /// </summary>
        public IList<Tipo_ReporteSaldo> SelectCulturaTiposReportesSaldos(Tipo_ReporteSaldo tiposFechaReportes_Object)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Tipo_ReporteSaldo>("SelectCulturaTiposReportesSaldos", tiposFechaReportes_Object);

        }
    }
}
