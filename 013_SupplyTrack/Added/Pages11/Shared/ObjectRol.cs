// Written for the build: no file holds SupplyTrack.ObjectRol; Pag_AddYMSLocation asks
// SecurityBLL.IsInRole(((int)ObjectRol.X).ToString()), so each number is the security object (GT_OBJECTS.IdObject).
// The numbers are the ones the sibling pages write out for the same rights, in blocks of 9 per kind of location
// (base, Unitized, OOG, UnitizedFTL, UnitizedLTL, OOGFTL = 1004, 1013, 1022, 1031, 1040, 1049):
//  - Ubicaciones.aspx shows its YMS button for 1004/1013/1022/1031/1040/1049 (YMS location insert) and its WMS
//    button for 1007/1016/...;
//  - Pag_AddWMSLocation, built the same way as Pag_AddYMSLocation, opens for 1007/1016/... (insert), shows Apply for
//    1008/1017/... (update) and Delete for 1009/1018/... (delete): so YMS update is 1005 + 9k and delete 1006 + 9k.
namespace SupplyTrack
{
    public enum ObjectRol
    {
        ConfigurationYMSLocationIns = 1004,
        ConfigurationYMSLocationUpd = 1005,
        ConfigurationYMSLocationDel = 1006,

        ConfigurationYMSLocationIns_Unitized = 1013,
        ConfigurationYMSLocationUpd_Unitized = 1014,
        ConfigurationYMSLocationDel_Unitized = 1015,

        ConfigurationYMSLocationIns_OOG = 1022,
        ConfigurationYMSLocationUpd_OOG = 1023,
        ConfigurationYMSLocationDel_OOG = 1024,

        ConfigurationYMSLocationIns_UnitizedFTL = 1031,
        ConfigurationYMSLocationUpd_UnitizedFTL = 1032,
        ConfigurationYMSLocationDel_UnitizedFTL = 1033,

        ConfigurationYMSLocationIns_UnitizedLTL = 1040,
        ConfigurationYMSLocationUpd_UnitizedLTL = 1041,
        ConfigurationYMSLocationDel_UnitizedLTL = 1042,

        ConfigurationYMSLocationIns_OOGFTL = 1049,
        ConfigurationYMSLocationUpd_OOGFTL = 1050,
        ConfigurationYMSLocationDel_OOGFTL = 1051
    }
}
