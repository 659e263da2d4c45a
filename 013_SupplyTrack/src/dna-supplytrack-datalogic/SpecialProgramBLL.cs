/*
 * Business-layer class for special programs that adds three lookups beyond GenericBLL. Each lookup
 * builds its own SpecialProgramDAL and returns that DAL's result unchanged.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class SpecialProgramBLL : GenericBLL<SpecialProgram, SpecialProgramDAL, int, SpecialProgram>
    {
        public SpecialProgramBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {
        }


        /// <summary>
        /// The filter arrives as a SpecialProgram object rather than a separate finder type.
        /// </summary>
        public IList<SpecialProgram> SelectSpecialProgramList(SpecialProgram param)

        {
            SpecialProgramDAL dal = new SpecialProgramDAL();
            IList<SpecialProgram> list = dal.SelectSpecialProgramList(param);
            return list;
        }


        /// <summary>
        /// Takes no arguments, so the record returned is fixed inside the DAL.
        /// </summary>
        public SpecialProgram SelectSpecialProgramNAFTA()
        {

            SpecialProgramDAL dal = new SpecialProgramDAL();
            return dal.SelectSpecialProgramNAFTA();
        }


        /// <summary>
        /// Passes the whole object, not just an id, to the DAL.
        /// </summary>
        public SpecialProgram SelectSpecialPrograMByIdSpecialProgram(SpecialProgram objSpecialProgram)
        {

            SpecialProgramDAL dal = new SpecialProgramDAL();
            return dal.SelectSpecialPrograMByIdSpecialProgram(objSpecialProgram);
        }

    }

   
}
