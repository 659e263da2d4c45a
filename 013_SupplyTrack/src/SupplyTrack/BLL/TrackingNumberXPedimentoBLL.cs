/*
 * Looks up tracking-number records linked to a prepedimento, either as a list by prepedimento id
 * or singly by record id. Both go through a DAL field created with the object.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;

    public class TrackingNumberXPedimentoBLL : GenericBLL<TrackingNumberXPedimento, TrackingNumberXPedimentoDAL, int, TrackingNumberXPedimento>
    {
        #region GlobalVariables
        TrackingNumberXPedimentoDAL DAL = new TrackingNumberXPedimentoDAL();
        #endregion

        #region Constructors
        public TrackingNumberXPedimentoBLL(LoginInfo info) : base(info) { }
        #endregion

        public IList<TrackingNumberXPedimento> SelectTrackingNumberXIdPrepedimento(int IdPrepedimento)
        {
            try
            {
                return this.DAL.SelectTrackingNumberXIdPrepedimento(IdPrepedimento);
            }
            catch (Exception ex)
            {
                // Failures are written to the error log and become null, so a null list means an
                // error rather than an empty result.
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                return null;
            }
        }

        public TrackingNumberXPedimento SelectTrackingNumberXId(int Id)
        {
            try
            {
                return this.DAL.SelectTrackingNumberXId(Id);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, this.li);
                // Callers cannot tell a logged failure from a null that the DAL returns for this
                // id.
                return null;
            }
        }

    }
}
