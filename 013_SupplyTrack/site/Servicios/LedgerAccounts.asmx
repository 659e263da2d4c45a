<%@ WebService Language="C#" Class="SupplyTrack.Servicios.LedgerAccounts" %>
