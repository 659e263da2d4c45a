<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackListModelParts" %>
<%-- SupplyTrackListModelParts: the company's parts (ParteModeloBLL.Select, Tipo 'P') to pick; the ids left unticked go in
     IdUnSelectList (ListIdParts), the ticked ones in IdSelectList: each box's click writes its id in one and takes it out
     of the other (the lists keep the boxes of the grid's other pages), and a box whose id is in IdUnSelectList is shown
     unticked when the grid renders again --%>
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
          <Template><input type="checkbox" checked="checked" value="<%# Container.Value %>" onclick="SupplyTrackListModelParts_Tick(this);" /></Template>
        </ogrid:GridTemplate>
        <ogrid:GridTemplate ID="SelectAllPartModel" runat="server">
          <Template><input type="checkbox" checked="checked" /></Template>
        </ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    <asp:HiddenField ID="IdSelectList" runat="server" />
    <asp:HiddenField ID="IdUnSelectList" runat="server" />
    <script type="text/javascript">
      function SupplyTrackListModelParts_Lists(box) {
        var panel = box; while (panel && !(panel.id && /updPartModel$/.test(panel.id))) panel = panel.parentNode;
        return { panel: panel, sel: panel.querySelector('input[id$="IdSelectList"][type="hidden"]:not([id$="UnSelectList"])'),
                 unsel: panel.querySelector('input[id$="IdUnSelectList"]') };
      }
      function SupplyTrackListModelParts_Set(field, id, add) {
        var ids = field.value === '' ? [] : field.value.split(','), kept = [];
        for (var i = 0; i < ids.length; i++) if (ids[i] !== id) kept.push(ids[i]);
        if (add) kept.push(id);
        field.value = kept.join(',');
      }
      function SupplyTrackListModelParts_Tick(box) {
        var l = SupplyTrackListModelParts_Lists(box);
        SupplyTrackListModelParts_Set(l.sel, box.value, box.checked);
        SupplyTrackListModelParts_Set(l.unsel, box.value, !box.checked);
      }
      (function () {
        var boxes = document.querySelectorAll('input[type="checkbox"][onclick^="SupplyTrackListModelParts_Tick"]');
        for (var i = 0; i < boxes.length; i++) {
          var l = SupplyTrackListModelParts_Lists(boxes[i]);
          if ((',' + l.unsel.value + ',').indexOf(',' + boxes[i].value + ',') >= 0) boxes[i].checked = false;
        }
      })();
    </script>
  </ContentTemplate>
</asp:UpdatePanel>
