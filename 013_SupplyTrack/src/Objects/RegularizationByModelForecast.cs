/*
 * Carries a forecast-model id, a pedimento id, filter fields (fitrIdPrepedimento as text,
 * fitrIdForecastModel, fitrDate) and a company id, and serves as both the finder and the result of
 * PedimentoBLL's calculated-quantities query.
 */
using System;
using System.Data;

namespace SupplyTrack.Objects
{
    public class RegularizationByModelForecast : Generic
    {
        #region Properties

        public int IdForecastModel { get; set; }

        public int IdPrepedimento { get; set; }

        public string fitrIdPrepedimento { get; set; }

        public int fitrIdForecastModel { get; set; }

        public DateTime fitrDate { get; set; }

        public int IdCompany { get; set; }

        #endregion

        #region Constructores

        public RegularizationByModelForecast() { }
        /// <summary>
        /// Reads nothing from row, so every property keeps its default value.
        /// </summary>
        public RegularizationByModelForecast(DataRow row) { }
        public RegularizationByModelForecast(int p_IdForecastModel, int p_IdPrepedimento)
        {
            this.IdForecastModel = p_IdForecastModel;
            this.IdPrepedimento = p_IdPrepedimento;
        }

        #endregion
    }
}
