using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
// using SupplyTrack.Shared.Log; // namespace declared nowhere

namespace SupplyTrack.BLL
{
    public class MVDatosAcuseBLL : GenericBLL<MVDatosAcuse, MVDatosAcuseDAL, int, MVDatosAcuse>
    {
        private MVDatosAcuseDAL objMVDatosAcuseDAL = new MVDatosAcuseDAL();

        public MVDatosAcuseBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Selects all by id.
        /// </summary>
        /// <param name="IdMVDatosAcuse">The id mv datos acuse.</param>
        /// <returns></returns>
        public MVDatosAcuse SelectMVDatosAcuseById(int IdMVDatosAcuse)
        {
            try
            {
                return objMVDatosAcuseDAL.SelectMVDatosAcuseById(IdMVDatosAcuse);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Selects all the values by ID
        /// </summary>
        /// <param name="IdMVDatosAcuse"></param>
        /// <returns></returns>
        public MVDatosAcuse SelectMVDatosAcuseByIdNManifestacionValor(int IdMVDatosAcuse)
        {
            try
            {
                return objMVDatosAcuseDAL.SelectMVDatosAcuseById(IdMVDatosAcuse);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Deletes the type of the Datso Acuse by.
        /// </summary>
        /// <param name="IdMVDatosAcuse">The id mv datos acuse.</param>
        public void DeleteMVDatosAcuseById(int IdMVDatosAcuse)
        {
            try
            {
                objMVDatosAcuseDAL.DeleteMVDatosAcuseById(IdMVDatosAcuse);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        /// <summary>
        /// Inserts the type of the Datso Acuse.
        /// </summary>
        /// <param name="obj">The mv datos acuse.</param>
        public int InsertMVDatosAcuse(MVDatosAcuse obj)
        {
            try
            {
                return objMVDatosAcuseDAL.InsertMVDatosAcuse(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return -1;
            }
        }
        /// <summary>
        /// Updates the type of the Datso Acuse.
        /// </summary>
        /// <param name="obj">The mv datos acuse.</param>
        public void UpdateMVDatosAcuse(MVDatosAcuse obj)
        {
            try
            {
                objMVDatosAcuseDAL.UpdateMVDatosAcuse(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }


        public void UpdateMVDatosAcuseByIdNManifestacionValor(MVDatosAcuse obj)
        {
            try
            {
                objMVDatosAcuseDAL.UpdateMVDatosAcuse(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }
    }
}
