using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Web;

namespace SupplyTrack.BLL
{
    public class ReleaseWsBLL: GenericBLL<Release, ReleaseWsDAL,int,ReleaseFinder>
    {
        #region Constructors
        public ReleaseWsBLL(LoginInfo li)
            : base(li)
        { }
        #endregion

        #region Methods

        /// <summary>
        /// Este metodo se encarga de seleccionar el release de un programa anterior.
        /// </summary>
        /// <param name="ReleaseNumber"></param>
        /// <param name="SupplierNumber"></param>
        /// <param name="PartNumber"></param>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public int SelectPreviousRelease(string ReleaseNumber, string SupplierNumber, string PartNumber, int idCompany)
        {         
            ReleaseWsDAL ReleaseDAL = new ReleaseWsDAL();
            ReleaseDAL.Map = this.mapper;
            ReleaseFinder finder = new ReleaseFinder();
            finder.ReleaseNumber = ReleaseNumber;
            finder.SupplierNumber = SupplierNumber;
            finder.PartNumber = PartNumber;
            finder.IdCompany = idCompany;
            return ReleaseDAL.SelectPreviousRelease(finder);
        }

        /// <summary>
        /// Este metodo se encarga de seleccionar el release actual.
        /// </summary>
        /// <param name="ReleaseNumber"></param>
        /// <param name="SupplierNumber"></param>
        /// <param name="PartNumber"></param>
        /// <param name="idCompany"></param>
        /// <returns></returns>
        public int SelectReleaseByKey(string ReleaseNumber, string SupplierNumber, string PartNumber, int idCompany)
        {
            ReleaseWsDAL ReleaseDAL = new ReleaseWsDAL();
            ReleaseDAL.Map = this.mapper;
            ReleaseFinder finder = new ReleaseFinder();
            finder.ReleaseNumber = ReleaseNumber;
            finder.SupplierNumber = SupplierNumber;
            finder.PartNumber = PartNumber;
            finder.IdCompany = idCompany;
            return ReleaseDAL.SelectReleaseByKey(finder);
        }

        #endregion
    }
}
