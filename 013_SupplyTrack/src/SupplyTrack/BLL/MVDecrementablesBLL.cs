/*
 * Inserts, reads and deletes decrementable rows by forwarding each call to one MVDecrementablesDAL
 * held by each BLL object. Reads come in several forms, keyed by a record id, an information id or
 * a manifest id. Every method catches any exception, logs it with ErrorLogBLL.InsertErrorLog and
 * the base login info, and then returns null from reads or returns normally from writes. Callers
 * must check for null and cannot learn from the return value whether an insert or delete took
 * effect.
 */
using System;
using System.Collections.Generic;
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
    public class MVDecrementablesBLL : GenericBLL<MVDecrementables, MVDecrementablesDAL, int, MVDecrementables >
    {
        /// <summary>
        /// This is shared by all the methods of one BLL object and created when that object is
        /// built.
        /// </summary>
        private MVDecrementablesDAL objMVDecrementablesDAL = new MVDecrementablesDAL();
        #region Operaciones Constructor
        public MVDecrementablesBLL(LoginInfo li)
            : base(li)
        {

        }
        #endregion Operaciones Constructor

        #region Insertar registros

        public void InsertMVDecrementables(MVDecrementables Decrementables)
        {
            try
            {
                objMVDecrementablesDAL.InsertMVDecrementables(Decrementables);
            }
            catch (Exception exc)
            {
                // A failed insert is only logged, so the caller continues as if the row had been
                // saved.
                ErrorLogBLL.InsertErrorLog(exc, this.li);
            }
        }

        #endregion Insertar registros

        #region Obtener registros

        public IList<MVDecrementables> SelectMVDecrementablesByIdMVInformacionCove(int IdMVInformacionCove)
        {
            try
            {
                return objMVDecrementablesDAL.SelectMVDecrementablesByIdMVInformacionCove(IdMVInformacionCove);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                // A null here can mean a logged failure, not only an empty result.
                return null;
            }
        }

        /// <summary>
        /// This takes the same kind of id as the method above but forwards to a separate DAL query,
        /// so any difference in the rows returned comes from the DAL.
        /// </summary>
        public IList<MVDecrementables> SelectMVDecrementablesByIdMVInformacionCoveClean(int IdMVInformacionCove)
        {
            try
            {
                return objMVDecrementablesDAL.SelectMVDecrementablesByIdMVInformacionCoveClean(IdMVInformacionCove);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                return null;
            }
        }

        public MVDecrementables SelectMVDecrementablesById(int IdMVDecrementables)
        {
            try
            {
                return objMVDecrementablesDAL.SelectMVDecrementablesById(IdMVDecrementables);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                // On failure, null is returned after logging, the same as when no record is found
                // if the DAL returns null.
                return null;
            }
        }

        #endregion Obtener registros

        #region Eliminar registros

        public void DeleteMVDecrementablesById(int IdMVDecrementables)
        {
            try
            {
                objMVDecrementablesDAL.DeleteMVDecrementablesById(IdMVDecrementables);
            }
            catch (Exception exc)
            {
                // A failed delete is logged and swallowed, with no signal to the caller.
                ErrorLogBLL.InsertErrorLog(exc, this.li);
            }
        }
        #endregion Eliminar registros

        #region Select Decrementables A3

        public IList<MVDecrementables> SelectMVDecrementablesByIdInformacionCove(int IdMVDecrementables)
        {
            try
            {
                // The argument is forwarded unchanged as the DAL method's only parameter.
                return objMVDecrementablesDAL.SelectMVDecrementablesByIdInformacionCove(IdMVDecrementables);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                return null;
            }
        }

        #endregion Select Decrementables A3

        #region Selecciona Decrementables A22

        public IList<MVDecrementables> SelectMVDecrementablesA22ByIdNManifestacionValor(int IdNManifestacionValor)
        {
            try
            {
                // Looks up rows by manifest id; like the other reads, it turns any failure into a
                // logged null.
                return objMVDecrementablesDAL.SelectMVDecrementablesA22ByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                return null;
            }
        }

        #endregion Selecciona Decrementables A22
    }
}
