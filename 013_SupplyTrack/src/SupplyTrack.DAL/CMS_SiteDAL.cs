/*
 * Lists CMS_Site records through the iBATIS statement Selectsite. Each SiteList call builds a
 * mapper from SqlMap3.config and falls back to Mapper.Instance() when that gives none.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.DataMapper;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Objects;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.Configuration;

namespace SupplyTrack.DAL
{
    public class CMS_SiteDAL
    {

        public ISqlMapper Map
        {
            set { this.dataMapper = value; }
            get { return this.dataMapper; }
        }

        /// <summary>
        /// This is the callback passed to ConfigureAndWatch; when it is invoked it drops the
        /// current mapper.
        /// </summary>
        protected void Configure(object obj)
        {            
            dataMapper = null;
        }

        public virtual IList<CMS_Site> SiteList()
        {
            ConfigureHandler h = new ConfigureHandler(Configure);
            DomSqlMapBuilder domBuilder = new DomSqlMapBuilder();
            dataMapper = domBuilder.ConfigureAndWatch("SqlMap3.config", h);

            if (dataMapper == null) dataMapper = Mapper.Instance();
            return dataMapper.QueryForList<CMS_Site>("Selectsite", null);                       
        }

        private ISqlMapper dataMapper = null;
    }
}
