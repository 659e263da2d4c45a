<%@ WebService Language="C#" Class="SupplyTrack.Servicios.QADReceptionRecord" %>
