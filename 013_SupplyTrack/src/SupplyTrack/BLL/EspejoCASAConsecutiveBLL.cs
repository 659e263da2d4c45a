/*
 * Hands out a rolling counter that is kept as one stored record. It reads the stored records. If
 * there are none, it creates one with the value 1. If there is exactly one, it adds 1 to it and
 * saves it back, wrapping to 1 after 9999. The caller gets the value that was just written, so
 * every call moves the counter on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using SupplyTrack.Objects;
using System.Diagnostics.Contracts;
using System.Collections;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Clase EspejoCASAConsecutiveBLL
    /// </summary>
    public class EspejoCASAConsecutiveBLL : GenericBLL<EspejoCASAConsecutive, EspejoCASAConsecutiveDAL, int, EspejoCASAConsecutive>
    {
        #region Operaciones Constructor
        public EspejoCASAConsecutiveBLL(LoginInfo loginInfo)
            : base(loginInfo)
        {

        }
        #endregion

        #region Metodos

        /// <summary>
        /// Obtiene el consecutivo disponible
        /// </summary>
        public int GetConsecutiveNumberEspejoCASAFile()
        {
            // A new DAL is created on each call and used only for reading; the write goes through
            // the Insert and Update that this class inherits.
            EspejoCASAConsecutiveDAL objEspejoCasaDAL = new EspejoCASAConsecutiveDAL();
            IList<EspejoCASAConsecutive> listaConsecutivos = objEspejoCasaDAL.Select(new EspejoCASAConsecutive());
            EspejoCASAConsecutive objEspejoCasaConsecutive = new EspejoCASAConsecutive();
            // With no record stored yet, the counter is seeded at 1, so the very first call
            // returns 1.
            if (listaConsecutivos.Count == 0)
            {
                objEspejoCasaConsecutive.ConsecutiveNumber = 1;
                objEspejoCasaConsecutive.ModifiedDate = DateTime.Now;
                objEspejoCasaConsecutive.CreationDate = DateTime.Now;
                objEspejoCasaConsecutive.Active = true;
                this.Insert(objEspejoCasaConsecutive);
            }
            else if (listaConsecutivos.Count == 1)
            {
                // The loaded record is reused, so Update writes back the same row that was read
                // instead of adding a new one.
                objEspejoCasaConsecutive = listaConsecutivos[0];
                objEspejoCasaConsecutive.ConsecutiveNumber = (objEspejoCasaConsecutive.ConsecutiveNumber + 1);
                // This keeps the number at four digits at most; for example, a stored 9999 becomes
                // 10000, which fails the check and is reset to 1.
                if (objEspejoCasaConsecutive.ConsecutiveNumber > 9999)
                {
                    objEspejoCasaConsecutive.ConsecutiveNumber = 1;
                }
                objEspejoCasaConsecutive.ModifiedDate = DateTime.Now;
                objEspejoCasaConsecutive.Active = true;
                this.Update(objEspejoCasaConsecutive);
            }
            else if (listaConsecutivos.Count > 1)
            {
            }
            // This is the number that was just persisted, not the one read before the increment.
            return objEspejoCasaConsecutive.ConsecutiveNumber;
        }

        #endregion
    }
}
