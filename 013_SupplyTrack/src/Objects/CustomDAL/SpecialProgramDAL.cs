/*
 * Read-only lookups of special programs through named iBATIS statements, each creating the mapper
 * on first use.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.DAL
{
    public class SpecialProgramDAL : GenericDAL<SpecialProgram, int, SpecialProgram>
    {
        /// <summary>
        /// Internal, so this list query is callable only from within the same assembly.
        /// </summary>
        internal IList<SpecialProgram> SelectSpecialProgramList(SpecialProgram param)
        {

            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<SpecialProgram>("SelectSpecialProgramList", param);
    
        }

        public SpecialProgram SelectSpecialProgramNAFTA()
        {

            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // No parameter is passed; the statement alone decides which single row comes back.
            return mapper.QueryForObject<SpecialProgram>("SelectSpecialProgramNAFTA", null);

        }

        public SpecialProgram SelectSpecialPrograMByIdSpecialProgram(SpecialProgram objSpecialProgram)
        {

            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<SpecialProgram>("SelectSpecialPrograMByIdSpecialProgram", objSpecialProgram);

        }
    }
}
