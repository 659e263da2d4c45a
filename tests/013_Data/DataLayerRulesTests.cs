/*
 * Checks helpers without a database. DateTimeHelper.ValidateDate keeps only the date part and
 * throws a validation exception for blank or unparseable text. MilestoneConfigProgram.getInterval
 * splits decimal hours into hours and minutes. Its Description shows hours past a day as days and
 * hours and names the source. Key.SerialNumberRev reverses a serial character by character.
 */
using System;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Xunit;

namespace SupplyTrack.Tests.Data
{
    /// <summary>
    /// Rules held by 013's data-layer classes brought into the build (issues 14 and 15): parsing and formatting helpers
    /// the pages and BLLs rest on.
    /// </summary>
    public class DataLayerRulesTests
    {
        [Fact]
        public void ValidateDate_KeepsTheDayOnly_AndRefusesBlankOrUnreadableText()
        {
            Assert.Equal(new DateTime(2024, 3, 5), DateTimeHelper.ValidateDate("2024-03-05 14:30"));
            Assert.ThrowsAny<SupplyTrackValidationException>(() => DateTimeHelper.ValidateDate("  "));
            Assert.ThrowsAny<SupplyTrackValidationException>(() => DateTimeHelper.ValidateDate("not a date"));
        }

        [Fact]
        public void MilestoneInterval_TurnsDecimalHoursIntoHoursAndMinutes()
        {
            // The half hour in 1.5 becomes 30 minutes.
            Assert.Equal(new TimeSpan(1, 30, 0), MilestoneConfigProgram.getInterval(1.5m));
            // 26.25 stays 26 in the hours field instead of rolling into a day, and the quarter
            // hour gives 15 minutes.
            Assert.Equal(new TimeSpan(26, 15, 0), MilestoneConfigProgram.getInterval(26.25m));
        }

        [Fact]
        public void MilestoneDescription_SaysDaysAndHoursPastADay_AndNamesTheSource()
        {
            var program = new MilestoneConfigProgram { HoursAfterAmount = 50m, ConfigSourceString = "Dock" };
            string text = program.Description;
            Assert.DoesNotContain("#", text);
            Assert.Contains("Dock", text);
            Assert.Matches(@"\b2\b.*\b2\b", text); // 50 h = 2 days, 2 hours
        }

        [Fact]
        public void SerialNumberRev_ReversesTheCertificateSerial()
        {
            // Reversing makes the input's trailing zeros the output's leading ones, and its
            // leading 8 the output's last character.
            Assert.Equal("00001000000403258748", new Key().SerialNumberRev("84785230400000010000"));
        }
    }
}
