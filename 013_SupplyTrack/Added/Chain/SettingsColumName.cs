// Written for the build: the names of the company settings columns that MaterialStructureActualProcessFile reads through
// SettingsBLL.SelectColumnValueFromSettinsByColumnNameBool (MaterialStructureActualBLL passes the same names as literals,
// e.g. "BOMAcceptModels"); no first-commit file holds it.
namespace SupplyTrack.Objects
{
    public static class SettingsColumName
    {
        /// <summary>Columns of the Settings table.</summary>
        public static class Settings
        {
            public const string BOMAcceptModels = "BOMAcceptModels";
            public const string AcceptRepeatInCurrentBom = "AcceptRepeatInCurrentBom";
        }
    }
}
