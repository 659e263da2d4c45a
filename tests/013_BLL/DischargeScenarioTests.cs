/*
 * Checks that DischargeScenarioBLL picks a company's scenario by preset. It seeds rows for the
 * test's company and for another company, so the filter on both company and preset can be seen.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>DischargeScenarioBLL on MariaDB (Maps/DischargeScenario.xml).</summary>
    public class DischargeScenarioTests
    {
        public DischargeScenarioTests()
        {
            BllData.EnsureMaps("DischargeScenario");
        }

        [Fact]
        public void SelectScenarioByPreset_GivesTheCompanysScenarioOfThePreset_AndNoneForNoPreset()
        {
            // Negating the unique number gives a second company id that no real run uses. That
            // company holds a scenario with the same preset, which must not be returned.
            int company = BllData.UniqueNumber(), other = -company;
            BllData.Execute("INSERT INTO DischargeScenario (IdCompany, Name, PresetCode) VALUES "
                + "(" + company + ", 'Regular', NULL), (" + other + ", 'Temporales de otra', 'TemporaryImports'), "
                + "(" + company + ", 'Temporales', 'TemporaryImports')");
            var bll = new DischargeScenarioBLL(BllData.Login(company));

            DischargeScenario temporary = bll.SelectScenarioByPreset(company, Enums.DischargeScenarioPreset.TemporaryImports);
            DischargeScenario none = bll.SelectScenarioByPreset(company, Enums.DischargeScenarioPreset.None);

            Assert.Equal("Temporales", temporary.Name);
            Assert.Equal(company, temporary.IdCompany);
            Assert.Null(none);
        }
    }
}
