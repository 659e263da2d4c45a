/*
 * Unit tests that call the domain objects directly, with no database or host: each fact builds an
 * object in memory, runs one of its methods and checks the result against worked values. They
 * cover number patterns, unit conversion, a monthly period, nested rule evaluation, a binary round
 * trip and calendar text. No fact shares state with another, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Xunit;

namespace SupplyTrack.Tests.Objects
{
    // Rules of the 013 Objects written for the build (013_SupplyTrack/Added/Objects and Added/Shared).
    public class ObjectRulesTests
    {
        [Fact]
        public void NumberPattern_generates_prefixed_padded_numbers_and_parses_only_its_own()
        {
            var pattern = new PedimentoNumberPattern { Prefix = "MX", SecuenceLength = 5 };
            // Prefix MX plus 42 padded with zeros to SecuenceLength 5 gives MX00042.
            Assert.Equal("MX00042", pattern.GenerateNumber(42));
            // Parsing ignores the prefix's case: mx00042 still yields 42.
            Assert.Equal(42L, pattern.ParseNumber("mx00042"));
            // A different prefix, or a separator where the digits should start, yields null rather
            // than a number.
            Assert.Null(pattern.ParseNumber("US00042"));
            Assert.Null(pattern.ParseNumber("MX-42"));
            // A number longer than NumberLength is not cut: 1234567 keeps all seven digits with a
            // length of 3.
            Assert.Equal("1234567", new NumberPattern { NumberLength = 3 }.GenerateNumber(1234567));
        }

        [Fact]
        public void Unit_conversion_multiplies_one_way_and_divides_the_other()
        {
            // Factor 2.5 applies from unit 1 to unit 2.
            var kgToLb = new ConversionesUnidadesMedida { IdUnidadOrigen = 1, IdUnidadDestino = 2, Factor = 2.5m };
            // Origin to destination multiplies: 10 × 2.5 = 25.
            Assert.Equal(25m, kgToLb.Convert(1, 2, 10m));
            // Destination to origin divides: 10 / 2.5 = 4.
            Assert.Equal(4m, kgToLb.Convert(2, 1, 10m));
            // The same unit on both sides counts as convertible, although unit 3 is not part of
            // this conversion.
            Assert.True(kgToLb.CanConvert(3, 3));
            Assert.False(kgToLb.CanConvert(1, 3));
            // With no Factor set, even the pair 1 to 2 is not convertible.
            Assert.False(new ConversionesUnidadesMedida { IdUnidadOrigen = 1, IdUnidadDestino = 2 }.CanConvert(1, 2));
            // Converting to a unit this conversion does not join throws instead of returning a
            // value.
            Assert.Throws<InvalidOperationException>(() => kgToLb.Convert(1, 3, 1m));
        }

        [Fact]
        public void TransferProof_period_is_the_whole_month()
        {
            var proof = new TransferProof();
            // 2024 is a leap year, so the period must end on 29 February: the month's real length,
            // not a fixed 28.
            proof.SetPeriod(2024, 2);
            Assert.Equal(new DateTime(2024, 2, 1), proof.PeriodStartDate);
            Assert.Equal(new DateTime(2024, 2, 29), proof.PeriodEndDate);
        }

        [Fact]
        public void RuleItem_evaluates_case_when_then_else_over_the_input()
        {
            // Leaf builds a constraint with no sub-items; a missing attachment becomes -1, a
            // missing transport stays null.
            RuleItem Leaf(string code, int id, int? transport = null, int? attachment = null) =>
                new RuleItem { ConstraintCode = code, IdRuleItem = id, IdTransportType = transport, IdAttachmentType = attachment ?? -1, SubItems = new List<RuleItem>() };
            RuleItem Node(string code, int id, params RuleItem[] items) => new RuleItem { ConstraintCode = code, IdRuleItem = id, SubItems = items };
            // CASE WHEN transport = 7 THEN attachment 3 is there ELSE true
            var rule = Node("CASE", 1,
                Node("WHEN", 2, Leaf("EQUALS", 3, transport: 7)),
                Node("THEN", 4, Leaf("CONTAINS", 5, attachment: 3)),
                Node("ELSE", 6, Leaf("TRUE", 7)));
            // sea meets the WHEN (transport 7) but lacks attachment 3, so the THEN branch decides
            // and fails.
            var sea = new RuleInput { IdTransportTypes = new List<int> { 7 }, IdAttachmentTypes = new List<int> { 1 } };
            var air = new RuleInput { IdTransportTypes = new List<int> { 4 }, IdAttachmentTypes = new List<int>() };
            Assert.False(rule.Validate(sea, new RuleOutput()));
            // Adding attachment 3 makes the THEN branch hold.
            sea.IdAttachmentTypes.Add(3);
            Assert.True(rule.Validate(sea, new RuleOutput()));
            // air fails the WHEN (transport 4), so the ELSE branch's TRUE decides.
            Assert.True(rule.Validate(air, new RuleOutput()));
            // sea now carries attachment 3, so NOT_CONTAINS 3 is false and, with FALSE, the OR is
            // false.
            Assert.False(Node("OR", 8, Leaf("FALSE", 9), Leaf("NOT_CONTAINS", 10, attachment: 3)).Validate(sea, new RuleOutput()));
        }

        [Fact]
        public void BinaryMap_reads_back_what_it_wrote()
        {
            // A non-ASCII value and a null value: the read map must keep the ñ and tell null apart
            // from a string.
            var map = new BinaryMap { ["id"] = "15", ["name"] = "Añejo", ["none"] = null };
            var stream = new MemoryStream();
            map.Write(stream);
            // Rewinds the stream; reading from its end would find no bytes.
            stream.Position = 0;
            Assert.Equal(map, BinaryMap.Read(stream));
        }

        [Fact]
        public void iCalendar_writes_one_event_per_release_detail_on_its_confirmed_date()
        {
            var calendar = new iCalendar();
            // The first detail has a confirmed date and a semicolon in its part number; the second
            // has no confirmed date.
            calendar.AddEventFromReleaseDetail(new List<ReleaseDetail>
            {
                new ReleaseDetail { IdReleaseDetail = 1, Date = new DateTime(2024, 5, 1), ConfirmedDate = new DateTime(2024, 5, 3), ReleaseNumber = "R1", PartNumber = "P;1", Quantity = 5 },
                new ReleaseDetail { IdReleaseDetail = 2, Date = new DateTime(2024, 5, 9), ReleaseNumber = "R1", PartNumber = "P2", Quantity = 2 },
            }, "es-MX");
            string text = calendar.ToString();
            Assert.StartsWith("BEGIN:VCALENDAR", text);
            // Detail 1's event starts on its ConfirmedDate (3 May), not on Date (1 May).
            Assert.Contains("DTSTART;VALUE=DATE:20240503", text);
            // Detail 2 has no confirmed date, so its event falls back to Date.
            Assert.Contains("DTSTART;VALUE=DATE:20240509", text);
            // The semicolon of P;1 is escaped as \; in the summary, as iCalendar text requires.
            Assert.Contains("SUMMARY:Entrega R1 P\\;1: 5 pzas.", text);
            // The text ends with CRLF, the iCalendar line ending.
            Assert.EndsWith("END:VCALENDAR\r\n", text);
        }
    }
}
