using System;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Servicio Web de licencias de Brimelor
    /// </summary>
    [System.Web.Services.WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [WebService(Namespace = "urn:brimelor:MLD.WS.BrimelorLicense")]
    [System.ComponentModel.ToolboxItem(false)]
    public class BrimelorLicense : System.Web.Services.WebService
    {
        /// <summary>
        /// Obtiene el número de servicio para un cliente de acuerdo al su historial
        /// </summary>
        /// <param name="history">Historial de transacciones del cliente</param>
        /// <returns>El número de servicio o null si no corresponde a ninguno</returns>
        [WebMethod]
        public string GetLicenseServiceNumber(CompanyTransactionInfo[] history)
        {
            if (history != null && 0 < history.Length)
            {
                var year = DateTime.Now.Year;
                CompanyTransactionInfo previousYear = null, currentYear = null;

                foreach (var info in history)
                {
                    if (info.Year == year)
                    {
                        if (currentYear == null)
                        {
                            currentYear = info;
                        }
                        else
                        {
                            // historial de transacciones del año actual repetido.
                            return null;
                        }
                    }
                    else if (info.Year == (year - 1))
                    {
                        if (previousYear == null)
                        {
                            previousYear = info;
                        }
                        else
                        {
                            // historial de transacciones del año pasado repetido.
                            return null;
                        }
                    }
                    else
                    {
                        // historial de transacciones de otro año
                    }
                }

                var level = computeLevel(previousYear, currentYear);

                if (level != LicenseLevel.None)
                {
                    var bllLicence = new LicenceBLL(new LoginInfo());
                    var licence = bllLicence.SelectByLevel(level);

                    if (licence != null)
                    {
                        return licence.ServiceNumber;
                    }
                }
            }

            return null;
        }

        private static LicenseLevel computeLevel(CompanyTransactionInfo previousYear, CompanyTransactionInfo currentYear)
        {
            var level = LicenseLevel.None;

            if (previousYear != null)
            {
                level = major(level, levelByOpenedPO(previousYear.HasOpenedPO));
                level = major(level, levelByClosedPO(previousYear.CountClosedPO));
                level = major(level, levelByAmount(previousYear.TotalAmount));
            }

            if (currentYear != null)
            {
                level = major(level, levelByClosedPO(currentYear.CountClosedPO));
                level = major(level, levelByAmount(currentYear.TotalAmount));
            }

            return level;
        }

        private static LicenseLevel levelByOpenedPO(bool has)
        {
            return (has ? LicenseLevel.Elite : LicenseLevel.None);
        }

        private static LicenseLevel levelByClosedPO(int count)
        {
            return (count < 10 ? LicenseLevel.Basic : LicenseLevel.None);
        }

        private static LicenseLevel levelByAmount(decimal total)
        {
            if (total < 25000)
                return LicenseLevel.Basic;
            else if (total < 100000)
                return LicenseLevel.Advanced;
            else if (total < 150000)
                return LicenseLevel.Premier;
            else
                return LicenseLevel.Elite;
        }

        private static LicenseLevel major(LicenseLevel a, LicenseLevel b)
        {
            return (a > b ? a : b);
        }

        /// <summary>
        /// Información de las transacciones de un cliente en un año.
        /// </summary>
        public class CompanyTransactionInfo
        {
            /// <summary>
            /// El número del año
            /// </summary>
            public int Year;

            /// <summary>
            /// El total de todo el año que acumula todas las transacciones
            /// </summary>
            public decimal TotalAmount;

            /// <summary>
            /// Si hay al menos una transacción con estado abierto.
            /// </summary>
            public bool HasOpenedPO;

            /// <summary>
            /// Total de transacciones ordenadas cerradas
            /// </summary>
            public int CountClosedPO;
        }

    }
}
