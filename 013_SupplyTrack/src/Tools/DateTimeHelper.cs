/*
 * Converts a date string to a midnight DateTime, throwing SupplyTrackValidationException when the
 * text is blank or cannot be converted.
 */
using System;
using System.Data.Common;

using Brimelor.Shared.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Tools {
    public static class DateTimeHelper {
        public static DateTime ValidateDate(string issueDate) {
            if(StringHelper.IsNullOrWhitespace(issueDate))
                throw new SupplyTrackValidationException(Resources.SupplyTrack.ValidateDateEmptyException);
            
            DateTime? dt = Transform.ToDateTime(issueDate);
            
            if(!dt.HasValue)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.IncorrectDateFormat);

            // Date drops the time of day: an input at 14:30 yields that day at 00:00.
            return dt.Value.Date;
        }
    }
}
