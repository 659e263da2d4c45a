<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.MerchandiseRequestNotificationWindow" %>
<%@ Register TagPrefix="dtw" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<dtw:Window ID="wdwStocksUnderMinimum" runat="server">
    <asp:UpdatePanel ID="udpMessages" runat="server" UpdateMode="Conditional">
        <ContentTemplate><asp:Label ID="lblMessages" runat="server" ForeColor="Red" /></ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="udpStocksUnderMinimum" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:GridView ID="grdStocksUnderMinimum" runat="server" AutoGenerateColumns="false" DataKeyNames="IdInventory">
                <Columns>
                    <asp:BoundField DataField="PartModel" HeaderText="<%$ Resources:SupplyTrack, PartModel %>" />
                    <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
                    <asp:BoundField DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Stock %>" />
                    <asp:BoundField DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
                    <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Location %>" DataField="StrLocation" />
                    <asp:BoundField DataField="Email" HeaderText="<%$ Resources:SupplyTrack, EMail %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, MaxMinEvent %>">
                        <ItemTemplate>
                            <asp:HiddenField ID="hdnIdRelMaxMinConfigLocation" runat="server" Value='<%# Eval("IdRelMaxMinConfigLocation") %>' />
                            <asp:DropDownList ID="ddlCurrentMerchandiseRequests" runat="server" DataSource='<%# Eval("LstCurrentMaxMinEvents") %>' DataValueField="IdMaxMinEvent" DataTextField="FullDescription" AppendDataBoundItems="true">
                                <asp:ListItem Value="0" Text="" />
                            </asp:DropDownList>
                            <asp:CustomValidator ID="cuvMerchandiseRequest" runat="server" ControlToValidate="ddlCurrentMerchandiseRequests" ClientValidationFunction="validateRecordsSendNotification" OnServerValidate="cuvMerchandiseRequest_ServerValidate" ValidationGroup="SendNotification" Text="*" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate><asp:CheckBox ID="ckbSelect" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="udpCommands" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Button ID="btnCreateNewRequest" Text="<%$ Resources:SupplyTrack, CreateNewRequest %>" runat="server" OnClick="btnCreateNewRequest_Click" />
            <asp:Button ID="btnSendNotification" Text="<%$ Resources:SupplyTrack, SendNotification %>" runat="server" OnClick="btnSendNotification_Click" ValidationGroup="SendNotification" />
            <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" onclick="wdwStocksUnderMinimum.Close();" />
        </ContentTemplate>
    </asp:UpdatePanel>
</dtw:Window>
