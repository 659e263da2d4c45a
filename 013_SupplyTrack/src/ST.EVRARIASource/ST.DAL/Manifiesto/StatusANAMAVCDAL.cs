using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Holds CRUD and Methods to interact with ANAM responses
    /// </summary>
    public class StatusANAMAVCDAL : GenericDAL<AVCStatusANAM, int, AVCStatusANAM>
    {


        public StatusANAMAVCDAL()
        {
        }

        /// <summary>
        /// Insert the specified objStatusANAMAVC to the DB
        /// </summary>
        /// <param name="objStatusANAMAVC">this is the element that is gonna be inserted in the DB </param>
        /// <returns>success= 1; failure= less than 1</returns>
        public int InsertStatusANAMAVC(AVCStatusANAM objStatusANAMAVC)
        {
            if( this.mapper == null ) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (Int32)mapper.Insert("InsertStatusANAMAVC", objStatusANAMAVC);
        }

        public AVCStatusANAM SelectStatusANAMAVC(int IdStatusANAMAVC)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<AVCStatusANAM>("SelectStatusANAMAVC", IdStatusANAMAVC); ;
        }

        //Get the ANAM statuses given an AVC
        public IList<AVCStatusANAM> SelectStatusANAMAVCByAVC(int IdAVC)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();

            return (IList<AVCStatusANAM>)mapper.QueryForList<AVCStatusANAM>("SelectStatusANAMAVCByAVC", IdAVC);
        }

    }
}
