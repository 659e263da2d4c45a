<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MilestoneConfigurationLayout" %>
<%-- Pag_MilestoneConfigurationLayout (module 18): the milestone configuration of a company and transaction type as a layout: its rows edited, added, downloaded and uploaded. The company picked and
     searched lists its milestones; each row is edited in place (plhRowUpdate) or removed, and its sections list and add
     its notification recipients, its exception causes and its events (SectionPanel: grdNotification, grdExceptionCauses,
     grdEvent); a row typed below them is added to the company's configuration. --%>
<%@ Register TagPrefix="uc" TagName="SectionPanel" Src="~/WEB/UserControls/SectionPanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteUserName" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserName.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptmanager" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="Label1" runat="server" />
    <asp:Label ID="lblDdlCompany" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Company %>" /> <asp:DropDownList ID="drpListCompany" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpListCompany_OnChanged" />
    <asp:Label ID="lblTypeTransaction" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransactionType %>" /> <asp:DropDownList ID="drpListTypeTransaction" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, AllItemsCmb %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Inbound %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Outbound %>" /></asp:DropDownList>
    <asp:Button ID="BtnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" CausesValidation="false" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:PlaceHolder ID="phResults" runat="server" />
    <asp:Repeater ID="rpterMilestoneConfiguration" runat="server"><ItemTemplate>
        <asp:PlaceHolder ID="plhRowOnlyRead" runat="server">
            <asp:HiddenField ID="hdfIdMilestoneConfig" runat="server" Value='<%# Eval("IdMilestoneConfig") %>' />
            <asp:HiddenField ID="hdfIdCompany" runat="server" Value='<%# Eval("IdCompany") %>' />
            <asp:HiddenField ID="hdfIdSupplier" runat="server" Value='<%# hdfIdSupplier.Value %>' />
            <asp:HiddenField ID="hdfLogin" runat="server" />
            <asp:Label ID="lblConsecutive" runat="server" Text='<%# Eval("Consecutive") %>' />
            <asp:Label ID="lblCode" runat="server" Text='<%# Eval("Code") %>' />
            <asp:Label ID="lblDisplayDescription" runat="server" Text='<%# Eval("Description") %>' />
            <asp:Label ID="lblTradException" runat="server" Text='<%# GetGlobalResourceObject("SupplyTrack", true.Equals(Eval("Exception")) ? "Yes" : "No") %>' />
            <asp:Label ID="lblStatus" runat="server" Text='<%# Eval("StatusCode") %>' />
            <asp:Label ID="lblDocumentType" runat="server" Text='<%# Eval("DocumentType") %>' />
            <asp:Label ID="lblLoginResponsible" runat="server" />
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="plhRowUpdate" runat="server" Visible="false">
            <asp:TextBox ID="txtConsecutive" runat="server" />
            <asp:TextBox ID="txtCode" runat="server" />
            <asp:TextBox ID="txtDisplayDescription" runat="server" />
            <asp:DropDownList ID="ddpTradException" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList>
            <asp:DropDownList ID="ddpStatus" runat="server" />
            <asp:DropDownList ID="ddpDocumentType" runat="server" />
            <uc:SupplyTrackAutoCompleteUserName ID="txtLoginResponsible" runat="server" WebServiceType="User" />
        </asp:PlaceHolder>
        <asp:ImageButton ID="btnEdit" ImageUrl="~/WEB/Images/pencil_Edit.png" AlternateText="<%$ Resources:SupplyTrack, Edit %>" ToolTip="<%$ Resources:SupplyTrack, Edit %>" runat="server" OnClick="btnEdit_OnClick" CausesValidation="false" />
        <asp:ImageButton ID="btnUpdate" ImageUrl="~/WEB/Images/icons/ST-icon-apply.png" AlternateText="<%$ Resources:SupplyTrack, Update %>" ToolTip="<%$ Resources:SupplyTrack, Update %>" runat="server" OnClick="btnUpdate_OnClick" CausesValidation="false" />
        <asp:ImageButton ID="btCancel" ImageUrl="~/WEB/Images/icons/ST-icon-cancel.png" AlternateText="<%$ Resources:SupplyTrack, Cancel %>" ToolTip="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btCancel_OnClick" CausesValidation="false" />
        <asp:ImageButton ID="btnDelete" ImageUrl="~/WEB/Images/icons/ST-icon-delete.png" AlternateText="<%$ Resources:SupplyTrack, Delete %>" ToolTip="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_OnClick" CausesValidation="false" />
        <asp:PlaceHolder ID="plhMilestonConfigurationDetail" runat="server">
        <uc:SectionPanel ID="spNotification" runat="server" OnLoadContent="notification_LoadContent"><Content>
            <st:RowIndexGridView ID="grdNotification" runat="server" AutoGenerateColumns="false" ShowFooter="true"
                OnRowEditing="grdNotification_RowEditing" OnRowUpdating="grdNotification_RowUpdating" OnRowDeleting="grdNotification_RowDeleting"
                OnSelectedIndexChanging="grdNotification_SelectedIndexChanging" OnRowDataBound="grdNotification_OnRowDataBound" OnRowCancelingEdit="grdNotification_RowCancelingEdit">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Code %>">
                        <ItemTemplate><%# Eval("CodeNotificationTemplate") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:DropDownList ID="ddpCode" runat="server" /><asp:HiddenField ID="hdfEditCode" runat="server" Value='<%# Eval("IdNotificationTemplate") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:DropDownList ID="ddpAddCode" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, DistributionList %>">
                        <ItemTemplate><%# Eval("NameDistributionList") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DistributionList %>" /> <asp:DropDownList ID="ddpNameDistributionList" runat="server" /><asp:HiddenField ID="hdfNameDistributionList" runat="server" Value='<%# Eval("IdDistributionList") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DistributionList %>" /> <asp:DropDownList ID="ddpAddNameDistributionList" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cause %>">
                        <ItemTemplate><%# Eval("NameCausa") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddpNameCausa" runat="server" /><asp:HiddenField ID="hdfNameCausa" runat="server" Value='<%# Eval("IdCausa") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddpAddNameCausa" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, BusinessEvent %>">
                        <ItemTemplate><%# Eval("NameBussinesEvent") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessEvent %>" /> <asp:DropDownList ID="ddpNameBussinesEvent" runat="server" /><asp:HiddenField ID="hdfNameBussinesEvent" runat="server" Value='<%# Eval("IdBussinesEvent") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusinessEvent %>" /> <asp:DropDownList ID="ddpAddNameBussinesEvent" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>">
                        <ItemTemplate><%# Eval("Active") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:DropDownList ID="ddpActive" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList><asp:HiddenField ID="hdfActive" runat="server" Value='<%# Eval("Active") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:DropDownList ID="ddpAddActive" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:ImageButton ID="btnEdit" ImageUrl="~/WEB/Images/pencil_Edit.png" AlternateText="<%$ Resources:SupplyTrack, Edit %>" ToolTip="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:ImageButton ID="btnDelete" ImageUrl="~/WEB/Images/icons/ST-icon-delete.png" AlternateText="<%$ Resources:SupplyTrack, Delete %>" ToolTip="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CommandArgument='<%# Eval("IdNotificationRecipient") %>' CausesValidation="false" /></ItemTemplate>
                        <EditItemTemplate><asp:Button ID="btnApplyItem" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" CommandName="Update" CommandArgument='<%# Eval("IdNotificationRecipient") %>' CausesValidation="false" /><asp:ImageButton ID="btnCancelItem" ImageUrl="~/WEB/Images/icons/ST-icon-cancel.png" AlternateText="<%$ Resources:SupplyTrack, Cancel %>" ToolTip="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
                        <FooterTemplate><asp:ImageButton ID="btnAddItem" ImageUrl="~/WEB/Images/plus_gray.png" AlternateText="<%$ Resources:SupplyTrack, Add %>" ToolTip="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="Select" CausesValidation="false" /></FooterTemplate>
                    </asp:TemplateField>
                </Columns>
            </st:RowIndexGridView>
        </Content></uc:SectionPanel>
        <uc:SectionPanel ID="spExceptionCauses" runat="server" OnLoadContent="ExceptionCauses_LoadContent"><Content>
            <st:RowIndexGridView ID="grdExceptionCauses" runat="server" AutoGenerateColumns="false" ShowFooter="true"
                OnRowEditing="grdExceptionCauses_RowEditing" OnRowUpdating="grdExceptionCauses_RowUpdating" OnRowDeleting="grdExceptionCauses_RowDeleting"
                OnSelectedIndexChanging="grdExceptionCauses_SelectedIndexChanging" OnRowDataBound="grdExceptionCauses_OnRowDataBound" OnRowCancelingEdit="grdExceptionCauses_RowCancelingEdit">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Cause %>">
                        <ItemTemplate><asp:HiddenField ID="hdfIdMilestoneConfigCause" runat="server" Value='<%# Eval("IdMilestoneConfigCause") %>' /><%# Eval("CauseDescription") %></ItemTemplate>
                        <EditItemTemplate><asp:HiddenField ID="hdfIdMilestoneConfigCause" runat="server" Value='<%# Eval("IdMilestoneConfigCause") %>' /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddpDescCausa" runat="server" /><asp:HiddenField ID="hdfIdCause" runat="server" Value='<%# Eval("IdCausa") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Cause %>" /> <asp:DropDownList ID="ddpAddDescCausa" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CauseFactor %>">
                        <ItemTemplate><%# Eval("CauseFactorDescription") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddpDescCausaFactor" runat="server" /><asp:HiddenField ID="hdfIdCauseFactor" runat="server" Value='<%# Eval("IdCauseFactor") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CauseFactor %>" /> <asp:DropDownList ID="ddpAddDescCausaFactor" runat="server" /></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, IsDefault %>">
                        <ItemTemplate><%# Eval("DefaultCause") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IsDefault %>" /> <asp:DropDownList ID="ddpIsDefault" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList><asp:HiddenField ID="hdfIsDefault" runat="server" Value='<%# Eval("DefaultCause") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IsDefault %>" /> <asp:DropDownList ID="ddpAddIsDefault" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:ImageButton ID="btnExceptionEdit" ImageUrl="~/WEB/Images/pencil_Edit.png" AlternateText="<%$ Resources:SupplyTrack, Edit %>" ToolTip="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:ImageButton ID="btnExceptionDelete" ImageUrl="~/WEB/Images/icons/ST-icon-delete.png" AlternateText="<%$ Resources:SupplyTrack, Delete %>" ToolTip="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CommandArgument='<%# Eval("IdMilestoneConfigCause") %>' CausesValidation="false" /></ItemTemplate>
                        <EditItemTemplate><asp:ImageButton ID="btnExceptionApplyItem" ImageUrl="~/WEB/Images/icons/ST-icon-apply.png" AlternateText="<%$ Resources:SupplyTrack, Update %>" ToolTip="<%$ Resources:SupplyTrack, Update %>" runat="server" CommandName="Update" CausesValidation="false" /><asp:ImageButton ID="btnExceptionCancel" ImageUrl="~/WEB/Images/icons/ST-icon-cancel.png" AlternateText="<%$ Resources:SupplyTrack, Cancel %>" ToolTip="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
                        <FooterTemplate><asp:ImageButton ID="btnExceptionAdd" ImageUrl="~/WEB/Images/plus_gray.png" AlternateText="<%$ Resources:SupplyTrack, Add %>" ToolTip="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="Select" CausesValidation="false" /></FooterTemplate>
                    </asp:TemplateField>
                </Columns>
            </st:RowIndexGridView>
        </Content></uc:SectionPanel>
        <uc:SectionPanel ID="spEvent" runat="server" OnLoadContent="Event_LoadContent"><Content>
            <st:RowIndexGridView ID="grdEvent" runat="server" AutoGenerateColumns="false" ShowFooter="true"
                OnRowEditing="grdEvent_RowEditing" OnRowUpdating="grdEvent_RowUpdating" OnRowDeleting="grdEvent_RowDeleting"
                OnSelectedIndexChanging="grdEvent_SelectedIndexChanging" OnRowDataBound="grdEvent_OnRowDataBound" OnRowCancelingEdit="grdEvent_RowCancelingEdit">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Event %>">
                        <ItemTemplate><%# Eval("EventCode") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Event %>" /> <asp:DropDownList ID="ddpEventCode" runat="server" /><asp:HiddenField ID="hdfEventCode" runat="server" Value='<%# Eval("IdBusinessEvent") %>' /></EditItemTemplate>
                        <FooterTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Event %>" /> <asp:DropDownList ID="ddpAddEventCode" runat="server" /><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:DropDownList ID="ddpEventAddActive" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList></FooterTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Description %>"><ItemTemplate><%# Eval("Description") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Class %>"><ItemTemplate><%# Eval("EventClass") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>">
                        <ItemTemplate><%# Eval("Active") %></ItemTemplate>
                        <EditItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:DropDownList ID="ddpEventActive" runat="server"><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList><asp:HiddenField ID="hdfEventActive" runat="server" Value='<%# Eval("Active") %>' /></EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:ImageButton ID="btnEventEdit" ImageUrl="~/WEB/Images/pencil_Edit.png" AlternateText="<%$ Resources:SupplyTrack, Edit %>" ToolTip="<%$ Resources:SupplyTrack, Edit %>" runat="server" CommandName="Edit" CausesValidation="false" /><asp:ImageButton ID="btnEventDelete" ImageUrl="~/WEB/Images/icons/ST-icon-delete.png" AlternateText="<%$ Resources:SupplyTrack, Delete %>" ToolTip="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" CommandArgument='<%# Eval("IdBusinessEvent") %>' CausesValidation="false" /></ItemTemplate>
                        <EditItemTemplate><asp:Button ID="btnEventApplyItem" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" CommandName="Update" CausesValidation="false" /><asp:ImageButton ID="btnEventCancel" ImageUrl="~/WEB/Images/icons/ST-icon-cancel.png" AlternateText="<%$ Resources:SupplyTrack, Cancel %>" ToolTip="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" CausesValidation="false" /></EditItemTemplate>
                        <FooterTemplate><asp:ImageButton ID="btnEventAdd" ImageUrl="~/WEB/Images/plus_gray.png" AlternateText="<%$ Resources:SupplyTrack, Add %>" ToolTip="<%$ Resources:SupplyTrack, Add %>" runat="server" CommandName="Select" CausesValidation="false" /></FooterTemplate>
                    </asp:TemplateField>
                </Columns>
            </st:RowIndexGridView>
        </Content></uc:SectionPanel>
        </asp:PlaceHolder>
    </ItemTemplate></asp:Repeater>
    </ContentTemplate></asp:UpdatePanel>
    
    <asp:HiddenField ID="hdfIdCompany" runat="server" />
    <asp:HiddenField ID="hdfIdSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consecutive %>" /> <asp:TextBox ID="txtInsertConsecutive" runat="server" />
    <asp:RequiredFieldValidator ID="validateInsertConsecutive" runat="server" ControlToValidate="txtInsertConsecutive" Text="*" />
    <asp:CompareValidator ID="numValidatorConsecutive" runat="server" ControlToValidate="txtInsertConsecutive" Operator="DataTypeCheck" Type="Integer" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Code %>" /> <asp:TextBox ID="txtInsertCode" runat="server" />
    <asp:RequiredFieldValidator ID="validatorCode" runat="server" ControlToValidate="txtInsertCode" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DisplayDescription %>" /> <asp:TextBox ID="txtInsertDisplayDescription" runat="server" />
    <asp:RequiredFieldValidator ID="validatorDescription" runat="server" ControlToValidate="txtInsertDisplayDescription" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TradeException %>" /> <asp:DropDownList ID="ddpInsertTradException" runat="server"><asp:ListItem Value="">---</asp:ListItem><asp:ListItem Value="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="False" Text="<%$ Resources:SupplyTrack, No %>" /></asp:DropDownList>
    <asp:DropDownList ID="ddpInsertStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:DropDownList ID="ddpInsertDocumentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LoginResponsible %>" /> <uc:SupplyTrackAutoCompleteUserName ID="txtInsertLoginResponsible" runat="server" WebServiceType="User" />
    <asp:ImageButton ID="btnInsert" ImageUrl="~/WEB/Images/plus_gray.png" AlternateText="<%$ Resources:SupplyTrack, Insert %>" ToolTip="<%$ Resources:SupplyTrack, Insert %>" runat="server" OnClick="btnInsert_OnClick" />
    <asp:Button ID="btnDownloadLayout" Text="<%$ Resources:SupplyTrack, DownloadLayout %>" runat="server" OnClick="btnDownloadLayout_Click" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadFile %>" /> <asp:FileUpload ID="btnUploadFile" runat="server" />
    <asp:Button ID="btnUploadLayout" Text="<%$ Resources:SupplyTrack, UploadLayout %>" runat="server" OnClick="btnUploadLayout_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
