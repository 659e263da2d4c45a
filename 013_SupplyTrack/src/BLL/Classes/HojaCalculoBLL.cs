/*
 * Inserts, updates, checks and reads HojaCalculo records through HojaCalculoDAL on the mapper of
 * the base class. Each call runs in its own mapper transaction that begins before the DAL call and
 * commits right after it. Insert and update then write an action-log entry with clsActionLog on
 * ApplicationSettings.ConnectionString; that entry names IdRegimen, or IdPrepedimento when
 * IdRegimen gives empty text. If anything fails, an open session is rolled back, a
 * SupplyTrackException is rethrown, and any other exception is wrapped with the connection, the
 * login and the request URL. The log entry is written after the commit, so an error while logging
 * reaches the catch blocks with the record already committed.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using System.Web;

namespace SupplyTrack.BLL
{
    public class HojaCalculoBLL : GenericBLL<HojaCalculo, HojaCalculoDAL, Int32, HojaCalculo>
    {
        public HojaCalculoBLL(LoginInfo info) : base(info) { }

        public Int32 InsertHojaCalculo(HojaCalculo param)
        {
            Int32 id = -1;
            try
            {
                mapper.BeginTransaction();
                // The DAL is bound to the mapper so that its insert joins the transaction begun
                // above; the ID it returns replaces the initial -1.
                id = new HojaCalculoDAL { Map = mapper}.InsertHojaCalculo(param);
                mapper.CommitTransaction();
                // The check is on the text of IdRegimen: if it is a nullable number with no value,
                // ToString gives an empty string and the log names IdPrepedimento instead.
                if (!string.IsNullOrEmpty(param.IdRegimen.ToString()))
                {
                    // For example, with IdRegimen 5 the log text is "InsertHojaCalculo IdRegimen=
                    // 5", recorded against the newly returned id.
                    MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, (int)EnumActionLog.Insert, ("InsertHojaCalculo IdRegimen= " + param.IdRegimen), id);
                }
                else
                {
                    MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, (int)EnumActionLog.Insert, ("InsertHojaCalculo IdPrepedimento = " + param.IdPrepedimento), id);
                }
            }
            catch (SupplyTrackException ex)
            {
                // The rollback runs only when the mapper reports an open session, so a failure
                // before or after the transaction just rethrows.
                if(mapper.IsSessionStarted)mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)mapper.RollBackTransaction();
                // Wrapping reads HttpContext.Current's request URL, so this path expects an active
                // HTTP request.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return id;
        }

        /// <summary>
        /// Returns the integer the DAL gives for the match on param; the check also runs inside its
        /// own begin/commit pair.
        /// </summary>
        public Int32 ExistHojaCalculo(HojaCalculo param)
        {
            Int32 result = -1;
            try
            {
                mapper.BeginTransaction();
                result = new HojaCalculoDAL { Map = mapper}.ExistHojaCalculo(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if(mapper.IsSessionStarted)mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Unlike ExistHojaCalculo, the result starts at 0; any DAL value overwrites it.
        /// </summary>
        public Int32 ExistPlantillaHojaCalculo(HojaCalculo param)
        {
            int result = 0;
            try
            {
                mapper.BeginTransaction();
                result = new HojaCalculoDAL { Map = mapper }.ExistPlantillaHojaCalculo(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Same flow as insert, but nothing is returned and the log entry is recorded against
        /// param.IdHojaCalculo.
        /// </summary>
        public void UpdateHojaCalculo(HojaCalculo param)
        {
            try
            {
                mapper.BeginTransaction();
                new HojaCalculoDAL { Map = mapper }.UpdateHojaCalculo(param);
                mapper.CommitTransaction();
                // The same empty-text test as in insert decides between the IdRegimen and
                // IdPrepedimento log messages.
                if (!string.IsNullOrEmpty(param.IdRegimen.ToString()))
                {
                    MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, (int)EnumActionLog.Update, ("UpdateHojaCalculo IdRegimen= " + param.IdRegimen), param.IdHojaCalculo);
                }
                else
                {
                    MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, (int)EnumActionLog.Update, ("UpdateHojaCalculo IdPrepedimento =  " + param.IdPrepedimento), param.IdHojaCalculo);
                }
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        /// <summary>
        /// Reads are also wrapped in a begin/commit pair; the DAL picks the record from the fields
        /// of param.
        /// </summary>
        public HojaCalculo SelectHojaCalculo(HojaCalculo param)
        {
            HojaCalculo result = null;
            try
            {
                mapper.BeginTransaction();
                result = new HojaCalculoDAL { Map = mapper}.SelectHojaCalculo(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted)mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }

        /// <summary>
        /// Looks up one HojaCalculo by its integer ID in the same transaction pattern; the result
        /// is null if the DAL returns nothing.
        /// </summary>
        public HojaCalculo SelectHojaCalculoById(int param)
        {
            HojaCalculo result = null;
            try
            {
                mapper.BeginTransaction();
                result = new HojaCalculoDAL { Map = mapper}.SelectHojaCalculoById(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }
    }
}
