/*
 * Business layer for TraficoNumberPattern records. Its lookups each create a new
 * TraficoNumberPatternDAL per call, and it also works out the next trafico number for a pattern.
 * NextTraficoNumberPattern reads the office's traficos through ShipmentTraficoBLL and lets the
 * pattern parse each tracking number. It then combines the largest parsed value with the pattern's
 * InitialValue.
 */
#region library
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
#endregion

/// <summary>
/// BLL for TraficoNumberPattern
/// </summary>
/// 
#region SupplyEngine_Class
namespace SupplyTrack.BLL
{
    public class TraficoNumberPatternBLL : GenericBLL<TraficoNumberPattern, TraficoNumberPatternDAL, int, TraficoNumberPattern>
    {
        TraficoNumberPatternDAL objTraficoNumberPatternDAL = new TraficoNumberPatternDAL();
        public TraficoNumberPatternBLL(LoginInfo li)
            : base(li)
        {

        }

        /// <summary>
        /// Validate if exist TraficoNumberPattern.
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns>Id TraficoNumberPattern</returns>
        public int SelectIdTraficoNumberPattern(TraficoNumberPattern pattern)
        {
            TraficoNumberPatternDAL objDAL = new TraficoNumberPatternDAL();
            return objDAL.SelectIdTraficoNumberPattern(pattern);
        }

        /// <summary>
        /// Select all TraficoNumberPattern.
        /// </summary>
        /// <returns>IList TraficoNumberPattern</returns>
        public IList<TraficoNumberPattern> SelectAllTraficoNumberPattern()
        {
            TraficoNumberPatternDAL objDAL = new TraficoNumberPatternDAL();
            return objDAL.SelectAllTraficoNumberPattern();
        }

        /// <summary>
        /// Used to Select a TraficoNumberPattern by TraficoNumberPattern Id.
        /// </summary>
        /// <returns>
        /// TraficoNumberPattern - Contains the particular TraficoNumberPattern information.
        /// </returns>
        public TraficoNumberPattern SelectTraficoNumberPatternById(int Id)
        {
            TraficoNumberPatternDAL objDAL = new TraficoNumberPatternDAL();
            return objDAL.SelectTraficoNumberPatternById(Id);
        }

        public bool ExistTraficoNumberPattern(TraficoNumberPattern pattern)
        {
            TraficoNumberPatternDAL objDAL = new TraficoNumberPatternDAL();
            return objDAL.ExistTraficoNumberPattern(pattern);
        }

        public TraficoNumberPattern SelectObjTraficoNumberPattern(TraficoNumberPattern pattern)
        {
            TraficoNumberPatternDAL objDAL = new TraficoNumberPatternDAL();
            return objDAL.SelectObjTraficoNumberPattern(pattern);
        }

        /// <summary>
        /// Returns InitialValue when no tracking number parses and InitialValue is 0 or more, or
        /// when InitialValue exceeds the largest parsed number. Otherwise it returns that largest
        /// number plus one. For example, parsed 41 and 57 give 100 with InitialValue 100 and 58
        /// with InitialValue 10. With nothing parsed, InitialValue 5 gives 5 and -1 gives 1.
        /// </summary>
        public long NextTraficoNumberPattern(TraficoNumberPattern pattern)
        {
            Boolean find = false;
            Int64 lastTraficoNumber = 0;
            Int64? traficoNumber;

            ShipmentTraficoBLL objBLL = new ShipmentTraficoBLL(li);
            try
            {
                // Only traficos of the pattern's office and operation type are scanned. Tracking
                // numbers the pattern cannot parse are ignored.
                foreach (ShipmentTrafico item in objBLL.SelectTraficoByIdOfficeLocation(new ShipmentTrafico { IdOfficeLocation = pattern.IdOfficeTrafico ,OperationType=pattern.OperationType}))
                {
                    traficoNumber = pattern.ParseNumber(item.TrackingNumber.ToString());
                    if (traficoNumber.HasValue)
                        find = true;
                    if (traficoNumber.HasValue && traficoNumber.Value > lastTraficoNumber) lastTraficoNumber = traficoNumber.Value;
                }

                if (find == false && pattern.InitialValue >= 0)
                {
                    // With nothing found, lastTraficoNumber is still 0, so this test always holds
                    // here.
                    if (lastTraficoNumber == 0)
                    {
                        lastTraficoNumber = pattern.InitialValue;
                        return lastTraficoNumber;
                    }
                }
                else if (find == true && pattern.InitialValue >= 0)
                {
                    // An InitialValue equal to the largest parsed number does not win, so that
                    // case falls through to the number plus one.
                    if (pattern.InitialValue > lastTraficoNumber)
                    {
                        lastTraficoNumber = pattern.InitialValue;
                        return lastTraficoNumber;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying a location prefix and the
                // original message.
                throw new Exception("Error - Tier:DAL; Location:CargoOrderBLL; Class:CargoOrderDAL; Method:" +
                                       "NextEntryNumberPattern; " + ex.Message);
            }


            return lastTraficoNumber + 1;
        }


    }
}
#endregion
