<%@ WebService Language="C#" Class="SupplyTrack.Servicios.BillOfMaterials_OBRILIO" %>
