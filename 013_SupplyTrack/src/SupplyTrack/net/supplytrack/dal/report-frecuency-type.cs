/*
 * Reads report frequency types through the iBATIS data mapper, running named mapped statements
 * that fetch one record by id or a list filtered by a sample object.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using Brimelor.Shared.Tools;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
  /// <summary>
  /// Capa de acceso a la tabla de tipos de frecuencia de reporte
  /// </summary>
  public class ReportFrecuencyTypeDAL : GenericDAL<ReportFrecuencyType, int, ReportFrecuencyType>
  {
    public ReportFrecuencyTypeDAL() {}


   
    public ReportFrecuencyType SelectObjectReportFrecuencyType(int IdReportFrecuencyType)
    {
      // The inherited mapper is taken lazily from Mapper.Instance() on first use, so each query
      // works even though the constructor sets nothing.
      if (this.mapper == null)
        this.mapper = Mapper.Instance();
     
      return (ReportFrecuencyType)this.mapper.QueryForObject("SelectObjectReportFrecuencyType", IdReportFrecuencyType);
    }


    public IList<ReportFrecuencyType> SelectAllReportFrecuency(ReportFrecuencyType obj)
    {
      if (this.mapper == null) this.mapper = Mapper.Instance();

      return this.mapper.QueryForList<ReportFrecuencyType>("SelectAllReportFrecuency", obj);
    }
  }
}
