<%-- The milestone configuration tree of Pag_MilestoneConfiguration (SupplyTrack.WEB.UserControls.MilestoneConfig_Hierarchy):
     the code builds the list of milestones (and the new-milestone box) into dvContainList; btnReload posts back --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MilestoneConfig_Hierarchy" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:HiddenField ID="hfCountItemsAdded" runat="server" />
<asp:Button ID="btnReload" runat="server" OnClick="Reload" style="display:none" />
<div id="dvMain" runat="server">
    <div id="dvContainList" runat="server"></div>
</div>
<asp:Panel ID="pnlPopup" runat="server" style="display:none" />
<ajax:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
<script type="text/javascript">
function milestoneToggle(box) { if (box) box.style.display = box.style.display == 'none' ? 'block' : 'none'; }
function AddNewItemList(button) { milestoneToggle(button.parentNode.parentNode.querySelector('div[id*="dvBox"]')); }
function ShowFields(image, idMilestoneConfig) { milestoneToggle(document.querySelector('[id$="dvBox' + idMilestoneConfig + '"]')); }
function ApplyNewMC(button, isEdit) { document.querySelector('[id$="btnReload"]').click(); }
</script>
