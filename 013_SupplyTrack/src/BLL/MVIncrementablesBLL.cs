/*
 * Forwards MVIncrementables reads, inserts and deletes to a single DAL instance held in a field.
 * Every call catches any exception and logs it with ErrorLogBLL and the login info. After logging,
 * the selects return null and the insert and delete return without a result, so callers see only
 * null or silence.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class MVIncrementablesBLL: GenericBLL<MVIncrementables, MVIncrementablesDAL, int, MVIncrementables> 
    {
        /// <summary>
        /// Created together with the BLL and shared by all its methods, so one BLL instance always
        /// reuses one DAL.
        /// </summary>
        private MVIncrementablesDAL objMVIncrementablesDAL = new MVIncrementablesDAL();
        public MVIncrementablesBLL(LoginInfo li) : base(li) { }

        #region Funciones Propias

        /// <summary>
        /// Returns the record for the id, or null once an error has been logged.
        /// </summary>
        public MVIncrementables SelectMVIncrementablesById(int IdMVIncrementables)
        {
            try
            {
                return objMVIncrementablesDAL.SelectMVIncrementablesById(IdMVIncrementables);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);

                //Retornar nulo
                return null;
            }

        }

        /// <summary>
        /// A null return means a logged failure.
        /// </summary>
        public IList<MVIncrementables> SelectMVIncrementablesByIdMVInformacionCove(int IdMVInformacionCove)
        {
            try
            {
                return objMVIncrementablesDAL.SelectMVIncrementablesByIdMVInformacionCove(IdMVInformacionCove);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);

                //Retornar nulo
                return null;
            }

        }

        /// <summary>
        /// The Clean variant uses the same id and the same log-then-null handling as the method
        /// above.
        /// </summary>
        public IList<MVIncrementables> SelectMVIncrementablesByIdMVInformacionCoveClean(int IdMVInformacionCove)
        {
            try
            {
                return objMVIncrementablesDAL.SelectMVIncrementablesByIdMVInformacionCoveClean(IdMVInformacionCove);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);

                //Retornar nulo
                return null;
            }

        }


        /// <summary>
        /// A failed delete is only logged; nothing tells the caller.
        /// </summary>
        public void DeleteMVIncrementablesById(int IdMVIncrementables)
        {
            try
            {
                objMVIncrementablesDAL.DeleteMVIncrementablesById(IdMVIncrementables);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }


        /// <summary>
        /// An insert that throws is likewise only logged, and the caller gets no exception.
        /// </summary>
        public void InsertMVIncrementables(MVIncrementables MVIncrementables)
        {
            try
            {
                objMVIncrementablesDAL.InsertMVIncrementables(MVIncrementables);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }


        /// <summary>
        /// The argument goes to the DAL's lookup by IdInformacionCove; null comes back after a
        /// logged error.
        /// </summary>
        public IList<MVIncrementables> SelectMVIncrementablesByIdInformacionCove(int IdMVIncrementables)
        {
            try
            {
                return objMVIncrementablesDAL.SelectMVIncrementablesByIdInformacionCove(IdMVIncrementables);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);

                //Retornar nulo
                return null;
            }
        }


        /// <summary>
        /// Lookup by IdNManifestacionValor with the same error handling: on failure the error is
        /// logged and null is returned.
        /// </summary>
        public IList<MVIncrementables> SelectMVIncrementablesA22ByIdNManifestacionValor(int IdNManifestacionValor)
        {
            try
            {
                return objMVIncrementablesDAL.SelectMVIncrementablesA22ByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception ex)
            {
                //Guardar Excepcion
                ErrorLogBLL.InsertErrorLog(ex, li);

                //Retornar nulo
                return null;
            }

        }




        #endregion
    }
}
