/*
 * Looks up which web service a patente uses for each kind of pedimento submission. The four WSSend
 * methods share one pattern: they build a finder with the patente id and Active set to true, run
 * the inherited Select, and read one id field from the first row. A positive id is returned, and
 * anything else comes back as null. The last method skips the finder and asks the DAL directly for
 * the patente's settings list.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PatenteSettingsBLL : GenericBLL<PatenteSettings, PatenteSettingsDAL, int, PatenteSettings>
    {
        public PatenteSettingsBLL(LoginInfo info) : base(info)
        {

        }


        /// <summary>
        /// Returns the status web-service id, or null when no active settings row exists or its id
        /// is zero or negative. Example: a first active row with IdWebServicePedimentoStatus 7
        /// returns 7, while 0 returns null.
        /// </summary>
        public int? WSSendPedimentoStatusToCustomBroker(int p_IdPatente)
        {
            int? intRet = null;

            IList<PatenteSettings> lPatenteSettings = null;
            PatenteSettings objPatenteSettings = null;
            PatenteSettings finder = new PatenteSettings();
            finder.IdPatente = p_IdPatente;
            // Restricting the finder to active rows keeps inactive settings from supplying a
            // web-service id.
            finder.Active = true;
            lPatenteSettings = this.Select(finder);

            if (lPatenteSettings != null && lPatenteSettings.Count > 0)
            {
                // When several active rows match, only the first one returned by Select is
                // consulted.
                objPatenteSettings = lPatenteSettings[0];
                // A non-positive id means no service is configured, so intRet stays null and
                // callers can test HasValue.
                if(objPatenteSettings.IdWebServicePedimentoStatus > 0)
                {
                    intRet = objPatenteSettings.IdWebServicePedimentoStatus;
                }
            }

            return intRet;
        }

        /// <summary>
        /// Same lookup as above, but reads the full-pedimento web-service id.
        /// </summary>
        public int? WSSendPedimentoCompletoToCustomBroker(int p_IdPatente)
        {
            int? intRet = null;

            IList<PatenteSettings> lPatenteSettings = null;
            PatenteSettings objPatenteSettings = null;
            PatenteSettings finder = new PatenteSettings();
            finder.IdPatente = p_IdPatente;
            finder.Active = true;
            lPatenteSettings = this.Select(finder);

            if (lPatenteSettings != null && lPatenteSettings.Count > 0)
            {
                objPatenteSettings = lPatenteSettings[0];
                if (objPatenteSettings.IdWebServicePedimento > 0)
                {
                    intRet = objPatenteSettings.IdWebServicePedimento;
                }
            }

            return intRet;
        }
        /// <summary>
        /// Same lookup pattern, reading the remesas web-service id.
        /// </summary>
        public int? WSSendPedimentoRemesaToCustomBroker(int p_IdPatente)
        {
            int? intRet = null;

            IList<PatenteSettings> lPatenteSettings = null;
            PatenteSettings objPatenteSettings = null;
            PatenteSettings finder = new PatenteSettings();
            finder.IdPatente = p_IdPatente;
            finder.Active = true;
            lPatenteSettings = this.Select(finder);

            if (lPatenteSettings != null && lPatenteSettings.Count > 0)
            {
                objPatenteSettings = lPatenteSettings[0];
                if (objPatenteSettings.IdWebServicePedimentoRemesas > 0)
                {
                    intRet = objPatenteSettings.IdWebServicePedimentoRemesas;
                }
            }

            return intRet;
        }
        /// <summary>
        /// Same lookup pattern, reading the consolidated-pedimento web-service id.
        /// </summary>
        public int? WSSendPedimentoConsolidadoToCustomBroker(int p_IdPatente)
        {
            int? intRet = null;

            IList<PatenteSettings> lPatenteSettings = null;
            PatenteSettings objPatenteSettings = null;
            PatenteSettings finder = new PatenteSettings();
            finder.IdPatente = p_IdPatente;
            finder.Active = true;
            lPatenteSettings = this.Select(finder);

            if (lPatenteSettings != null && lPatenteSettings.Count > 0)
            {
                objPatenteSettings = lPatenteSettings[0];
                if (objPatenteSettings.IdWebServicePedimentoConsolidado > 0)
                {
                    intRet = objPatenteSettings.IdWebServicePedimentoConsolidado;
                }
            }

            return intRet;
        }
        /// <summary>
        /// Skips the finder used above and returns the DAL's list as is, so it may hold several
        /// rows for the patente.
        /// </summary>
        public IList<PatenteSettings> SelectPatenteSettingsByIdPatente(int IdPatente)
        {
            PatenteSettingsDAL objPatenteSettingsDAL = new PatenteSettingsDAL();
            return objPatenteSettingsDAL.SelectPatenteSettingsByIdPatente(IdPatente);
        }
    }
}
