using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.DAL
{
    public class LogTransferenceDAL : GenericCatalogDAL<LogTransference, int, LogTransferenceFinder>
    {

        #region Constructor
        public LogTransferenceDAL()
        {
        }
        #endregion

        #region Complementary Methods


        /// <summary>
        /// Trae la fecha más reciente de log, (independiente si tiene o no resultados (confirmado))
        /// </summary>
        /// <param name="company"></param>
        /// <param name="transference"></param>
        /// <returns></returns>
        public DateTime? SelectLogMostRecentDateByCompany(string company, string transference)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            LogTransferenceFinder finder = new LogTransferenceFinder() { Transference = transference, Company = company };

            return this.mapper.QueryForObject<DateTime?>("SelectLogMostRecentDateByCompany", finder);
        }

        /// <summary>
        /// Inserta un log nuevo no confirmado con la fecha actual.
        /// </summary>
        /// <param name="company"></param>
        /// <param name="transference"></param>
        public void InsertLogNotConfirmedWithCurrentDate(string company, string transference)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            LogTransference finder = new LogTransference() { Transference = transference, Company = company };

            this.mapper.Insert("InsertLogNotConfirmedWithCurrentDate", finder);
        
        }
        
        /// <summary>
        /// Busca el ultimo registro y actualiza su campo de confirmado a true
        /// </summary>
        /// <param name="company"></param>
        /// <param name="transference"></param>
        public void UpdateLogMostRecentConfirmed(string company, string transference)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            LogTransference finder = new LogTransference() { Transference = transference, Company = company };

            this.mapper.Update("UpdateLogMostRecentConfirmed", finder);
        }



        /// <summary>
        /// Trae el log más reciente, (independiente si tiene o no resultados (confirmado))
        /// </summary>
        /// <param name="company"></param>
        /// <param name="transference"></param>
        /// <returns></returns>
        public LogTransference SelectLogMostRecentDateByCompany2(string company, string transference)
        {
            if (this.mapper == null)
                this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            LogTransferenceFinder finder = new LogTransferenceFinder() { Transference = transference, Company = company };

            return this.mapper.QueryForObject<LogTransference>("SelectLogMostRecentDateByCompany2", finder);
        }
        #endregion

    }
}
