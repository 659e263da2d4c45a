/*
 * Holds business-layer helpers for SAT pedimento data. The query methods each build a new
 * SATPedimentoDAL and return its result unchanged. The static checks compare a SAT-side value with
 * an ML-side value: IsValidValue compares loosely typed values, and IsValidCurrency compares
 * amounts within the company's audit tolerance. audit pairs two lists using caller-supplied
 * matcher and comparer delegates and grades each pair with a SemaphoreStatus. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public partial class SATPedimentoBLL : GenericBLL<SATPedimento, SATPedimentoDAL, int, SATPedimentoFinder>
    {

        public SATInvoiceProperties ST_SelectInvoiceStatusFromSAT(SATPedimentoFinder param)
        {
			// No DAL instance is kept on the class; each call builds its own.
			return new SATPedimentoDAL().ST_SelectInvoiceStatusFromSAT(param);
        }

        public SATPedimentoProperties ST_CreatePedimentoFromSAT(SATPedimentoParams param)
        {
			return new SATPedimentoDAL().ST_CreatePedimentoFromSAT(param);
        }

        /// <summary>
        /// Determines if values of SAT and ML are valid
        /// </summary>
        /// <param name="valueSAT">SAT value</param>
        /// <param name="valueML">ML value</param>
        /// <returns>result</returns>
        public static bool IsValidValue(object valueSAT, object valueML)
        {
			string tempValueSAT;
			string tempValueML;
			bool result = false;
            // Two nulls count as a match.
            if (valueSAT == null && valueML == null)
            {
                result = true;
            }
            else if (valueSAT != null && valueML != null)
            {
                // Strings match after trimming and ordinal case-insensitive comparison, so " Abc"
                // equals "ABC ".
                if (valueSAT is string && valueML is string)
                {
					tempValueSAT = (valueSAT as string).Trim();
					tempValueML = (valueML as string).Trim();
                    result = tempValueML.Equals(tempValueSAT, StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    try
                    {
						// Other pairs are compared numerically through their text, so the string
						// "5" and the int 5 match. double.Parse uses the current culture and
						// throws on non-numeric text, which sends the pair to the Equals fallback.
						double resultSAT = double.Parse(valueSAT.ToString());
						double resultML = double.Parse(valueML.ToString());
                        result = resultML == resultSAT;
                    }
                    catch
                    {
                        result = valueML.Equals(valueSAT);
                    }
                }
            }
            else if (valueSAT != null || valueML != null)
            {
                // Exactly one side is null here; if the other side is not a string, result stays
                // false.
                if (valueSAT is string || valueML is string)
                {
					tempValueSAT = null;
					tempValueML = null;
					tempValueSAT = valueSAT != null ? (valueSAT as string).Trim() : null;
					tempValueML = valueML != null ? (valueML as string).Trim() : null;
                    // The pair is valid only when the non-null side trims to an empty string: null
                    // versus "  " gives true, while null versus "x" gives false.
                    if (((tempValueSAT == "" && tempValueML == null) || (tempValueSAT == null && tempValueML == "")) == false)
                    {
                        result = tempValueSAT == "" && tempValueML == "";
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
			return result;
        }

        public static bool IsValidCurrency(decimal? valueSAT, decimal? valueML)
        {
            // The tolerance comes from the current login's company settings, which are loaded on
            // every call, even before the null check.
            SettingsBLL settingsBLL = new SettingsBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
            SupplyTrack.Objects.Settings settings = new Settings();
            settings = settingsBLL.SelectCompany(Objects.LoginInfo.CurrentLoginInfo.IdCompany);

            if (valueSAT == null && valueML == null)
            {
                return true;
            }

            // Unequal values, including a single null, are judged by the tolerance window.
            if (!(valueML == valueSAT) || (valueML != null) != (valueSAT != null))
            {
                decimal? lowerLimit = valueML.HasValue ? new decimal?(valueML.GetValueOrDefault() - settings.AuditTolerance) : null;
                decimal? upperLimit = valueML.HasValue ? new decimal?(valueML.GetValueOrDefault() + settings.AuditTolerance) : null;
                // Bounds are exclusive and centred on ML: with ML 100 and AuditTolerance 0.5, SAT
                // 100.4 passes and 100.5 fails. A null on either side makes the lifted comparison
                // false.
                return valueSAT > lowerLimit && valueSAT < upperLimit;
            }
            return true;
        }

        /// <summary>
        /// Performs auditing, pairing and sorting of lists.
        /// </summary>
        /// <param name="leftList">list to be audited</param>
        /// <param name="rightList">list to be audited</param>
        /// <param name="matcher">lambda anonymous method that determines if a pair of properties match their key</param>
        /// <param name="comparer">lambda anonymous method that performs a values comparison between pair of properties</param>
        /// <returns>Pairs list of the two audited lists</returns>
        private static AuditedPairList<L, R> audit<L, R>(IList<L> leftList, IList<R> rightList, Matcher<L, R> matcher, Comparer<L, R> comparer)
            where L : class
            where R : class
        {
            var result = new AuditedPairList<L, R>();

            // Copies into arrays so matched slots can be nulled without touching the caller's
            // lists; a null list acts as empty.
            var leftSource = leftList != null ? leftList.ToArray() : new L[] { };
            var rightSource = rightList != null ? rightList.ToArray() : new R[] { };

            for (int i = 0; i < leftSource.Length; i++)
            {
                var leftItem = leftSource[i];

                // Null elements are skipped here and in the leftover passes, so they never reach
                // the result.
                if (leftItem != null)
                {
                    for (int j = 0; j < rightSource.Length; j++)
                    {
                        var rightItem = rightSource[j];

                        if (rightItem != null)
                        {
                            var match = matcher(leftItem, rightItem);
                            if (match)
                            {
                                var areEqual = comparer(leftItem, rightItem);
                                // A matched pair gets SATO when comparer reports equal values and
                                // Ambar otherwise.
                                result.Add(leftItem, rightItem, areEqual ? SemaphoreStatus.SATO : SemaphoreStatus.Ambar);

                                // Clearing the slots keeps a right item from pairing twice and
                                // keeps both items out of the leftover passes. leftItem was read
                                // before the inner loop, so it can still pair with later right
                                // items.
                                leftSource[i] = default(L);
                                rightSource[j] = default(R);
                            }
                        }
                    }
                }
            }
            // Leftovers are appended after all matches, left ones before right ones, each as Red
            // with a null partner.
            for (int i = 0; i < leftSource.Length; i++)
            {
                if (leftSource[i] != null)
                {
                    result.Add(leftSource[i], default(R), SemaphoreStatus.Red);
                }
            }
            for (int j = 0; j < rightSource.Length; j++)
            {
                if (rightSource[j] != null)
                {
                    result.Add(default(L), rightSource[j], SemaphoreStatus.Red);
                }
            }
            return result;
        }

		/// <summary>
		/// Passes the finder straight to a new data-layer instance, as do the remaining Select
		/// methods.
		/// </summary>
		public Pedimento SelectSATPedimentoHeader (SATPedimentoFinder finder)
		{
			return new SATPedimentoDAL ().SelectSATPedimentoHeader (finder);
		}
        
        public IList<GlosaContribuciones> SelectContribucionesSAT_NivelPedimento (SATPedimentoFinder finder)
		{
			return new SATPedimentoDAL ().SelectContribucionesSAT_NivelPedimento (finder);
		}
        
        public IList<GlosaContribuciones> SelectContribucionesSAT_NivelPartida (SATPedimentoFinder finder)
		{
			return new SATPedimentoDAL ().SelectContribucionesSAT_NivelPartida (finder);
		}
        
        public IList<GLOSARectificaciones> SelectSATRectificaciones (SATPedimentoFinder finder)
		{
			return new SATPedimentoDAL ().SelectSATRectificaciones (finder);
		}
        
        public IList<FacturaCompra> SelectInvoicesFromSAT (SATPedimentoFinder finder)
		{
			return new SATPedimentoDAL ().SelectInvoicesFromSAT (finder);
		}
	}
}
