/*
 * Loads ForumGroup lists through iBATIS.NET. GroupList rebuilds dataMapper from SqlMap3.config on
 * every call and registers Configure, which clears dataMapper when the watched configuration
 * changes. AllGroupList reuses whatever dataMapper holds. It therefore runs against the SqlMap3
 * mapper only after a GroupList call and before any reset; otherwise it takes the default
 * Mapper.Instance().
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.Configuration;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ForumGroupDAL
    {
        private ISqlMapper dataMapper = null;
        public ISqlMapper Map
        {
            get
            {
                return dataMapper;
            }
            set
            {
                dataMapper = value;
            }
        }

        protected void Configure(Object obj)
        {
            dataMapper = null;
        }

        /// <summary>
        /// Retorna lista de grupos existentes para vista frontal
        /// </summary>
        public virtual IList<ForumGroup> GroupList(CMS_Site site)
        {
            ConfigureHandler configureHandlerDelegate = new ConfigureHandler(Configure);

            DomSqlMapBuilder builder = new DomSqlMapBuilder();
            // Replaces any mapper assigned earlier through Map.
            dataMapper = builder.ConfigureAndWatch("SqlMap3.config", configureHandlerDelegate);

            // Fallback to the default mapper if the builder yields none.
            if (dataMapper == null) dataMapper = Mapper.Instance();
            return dataMapper.QueryForList<ForumGroup>("SelectGroup", site);
        }

        /// <summary>
        /// retorna todos los grupos
        /// </summary>
        public virtual IList<ForumGroup> AllGroupList()
        {           
            if (dataMapper == null) dataMapper = Mapper.Instance();
            return dataMapper.QueryForList<ForumGroup>("ListGroup", null);
        }
    }
}
