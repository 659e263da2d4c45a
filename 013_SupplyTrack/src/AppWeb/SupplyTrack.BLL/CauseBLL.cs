using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using System.Web;

namespace SupplyTrack.BLL
{
    public class CauseBLL
        : GenericBLL<Objects.Cause, DAL.CauseDAL, int, Objects.CauseFinder>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="li"></param>
        public CauseBLL(Objects.LoginInfo li)
            : base(li)
        { }

        /// <summary>
        /// Obtiene todas las causas de un problema (trámite aduanal) y sub problema (fracciones)
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<Objects.Cause> GetAllCauses(Objects.Cause finder)
        {
            DAL.CauseDAL _Dal = new DAL.CauseDAL();
            _Dal.Map = this.mapper;

            return _Dal.SelectAllCauses(finder);
        }
        /// <summary>
        /// Busca por nombre en Causas
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        public virtual IList<Objects.Cause> SelectByName(Objects.CauseFinder param)
        {
            DAL.CauseDAL o = new DAL.CauseDAL();
            o.Map = this.mapper;

            IList<Objects.Cause> lista = null;
            try
            {
                lista = o.SelectByName(param);
            }
            catch (Exceptions.SupplyTrackException exc)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw exc;
            }
            catch (Exception exc)
            {
                if (this.mapper.IsSessionStarted) this.mapper.RollBackTransaction();
                throw new Exceptions.SupplyTrackUnhandledException(exc, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return lista;
        }
        /// <summary>
        /// Insert metodo para actualizar la tabla de Catalogos de lenguajes
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public int InsertLng(Objects.Cause param)
        {
            int result;
            try
            {
                DAL.CauseDAL o = new DAL.CauseDAL();

                result = o.InsertLng(param);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                result = -1;
            }

            return result;
        }
    }
}
