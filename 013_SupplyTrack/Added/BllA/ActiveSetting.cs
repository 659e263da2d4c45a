// Written for the build: the company settings (columns of Settings) that ShippingNoticeBLL reads by name through
// SettingsBLL.SelectColumnValueFromSettinsByColumnNameBool(ActiveSetting.X.ToString()); the names are the Settings columns
// that Pag_CompanySettings saves (settingsObj.TransmitSalesOrderToShippingNotice, settingsObj.GenerateConsumptionForRawMaterial).
namespace SupplyTrack.Objects
{
    public enum ActiveSetting
    {
        TransmitSalesOrderToShippingNotice,
        GenerateConsumptionForRawMaterial
    }
}
