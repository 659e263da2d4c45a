<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackListModelParts" %>
<%-- SupplyTrackListModelParts: the company's parts (ParteModeloBLL.Select, Tipo 'P') to pick; the ids left unticked go in
     IdUnSelectList (ListIdParts), the ticked ones in IdSelectList --%>
<asp:UpdatePanel ID="updPartModel" runat="server">
  <ContentTemplate>
    <ogrid:Grid ID="grdPartModel" runat="server" AutoGenerateColumns="false" OnRowDataBound="grd_RowDataBound">
      <Columns>
        <ogrid:Column DataField="IdParte" HeaderText="<%$ Resources:SupplyTrack, Select %>">
          <TemplateSettings TemplateId="SelectPartModel" />
        </ogrid:Column>
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="DescParte" HeaderText="<%$ Resources:SupplyTrack, PartDescription %>" />
        <ogrid:Column DataField="DescParteIngles" HeaderText="<%$ Resources:SupplyTrack, PartDescriptionEng %>" />
      </Columns>
      <Templates>
        <ogrid:GridTemplate ID="SelectPartModel" runat="server">
          <Template><input type="checkbox" checked="checked" value="<%# Container.Value %>" /></Template>
        </ogrid:GridTemplate>
        <ogrid:GridTemplate ID="SelectAllPartModel" runat="server">
          <Template><input type="checkbox" checked="checked" /></Template>
        </ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    <asp:HiddenField ID="IdSelectList" runat="server" />
    <asp:HiddenField ID="IdUnSelectList" runat="server" />
  </ContentTemplate>
</asp:UpdatePanel>
