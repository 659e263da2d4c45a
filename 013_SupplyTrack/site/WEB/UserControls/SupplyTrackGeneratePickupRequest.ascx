<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.SupplyTrackGeneratePickupRequest" %>
<%-- SupplyTrackGeneratePickupRequest: the pickup requests of the company (or of the release details given), their special instructions
     (edited in the row) and the send of the chosen ones to their carriers. The code reads the cells by index: 4 instructions, 5 request,
     6 select, 7 the request's id as a literal, 9 the carrier's id. --%>
<h1 id="h1Title" runat="server"></h1>
<asp:Label ID="lblErrors" runat="server" />
<table>
    <tr id="trGrid" runat="server">
        <td>
            <asp:GridView ID="grdPickRequest" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPickupRequest" AllowPaging="true" PageSize="20"
                OnRowDataBound="grdPickRequest_RowDataBound" OnRowEditing="grdPickRequest_RowEditing" OnRowCancelingEdit="grdPickRequest_RowCancelingEdit"
                OnRowUpdating="grdPickRequest_RowUpdating" OnPageIndexChanging="grdPickRequest_PageIndexChanging" OnRowCommand="grdPickRequest_RowCommand">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Date %>">
                        <ItemTemplate><%# Eval("Date") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Carrier %>">
                        <ItemTemplate><%# Eval("Carrier") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Supplier %>">
                        <ItemTemplate><%# Eval("Supplier") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, User %>">
                        <ItemTemplate><%# Eval("Login") %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, SpecialInstructions %>">
                        <ItemTemplate>
                            <asp:LinkButton ID="lblSpecialInstructions" runat="server" CommandName="Edit" Visible="false" Text='<%# Eval("SpecialInstructions") %>' />
                            <asp:LinkButton ID="btnAddInstructions" runat="server" CommandName="Edit" Visible="false" Text="+" />
                            <asp:LinkButton ID="btnViewMore" runat="server" CommandName="Edit" Visible="false" />
                        </ItemTemplate>
                        <EditItemTemplate>
                            <asp:TextBox ID="txtInstructions" runat="server" TextMode="MultiLine" MaxLength="3000" Text='<%# Bind("SpecialInstructions") %>' />
                            <asp:LinkButton ID="btnUpdate" runat="server" CommandName="Update" Text="OK" />
                            <asp:LinkButton ID="btnCancel" runat="server" CommandName="Cancel" CausesValidation="false" Text="X" />
                        </EditItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, PickupRequest %>">
                        <ItemTemplate>
                            <asp:Label ID="lblPickupRequest" runat="server" Text='<%# Eval("IdPickupRequest") %>' />
                            <asp:LinkButton ID="lbtViewPDF" runat="server" CommandArgument='<%# Eval("IdPickupRequest") %>' Text="PDF" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Sent %>">
                        <ItemTemplate>
                            <asp:CheckBox ID="cbSelect" runat="server" Checked='<%# Eval("Sent") %>' />
                            <asp:Label ID="lblSent" runat="server" Visible="false" Text="&#10003;" />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField Visible="false"><ItemTemplate><%# Eval("IdPickupRequest") %></ItemTemplate></asp:TemplateField>
                    <asp:TemplateField />
                    <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblIdCarrier" runat="server" Text='<%# Eval("IdCarrier") %>' /></ItemTemplate></asp:TemplateField>
                </Columns>
            </asp:GridView>
        </td>
    </tr>
</table>
<asp:Button ID="btnSend" Text="<%$ Resources:SupplyTrack, Send %>" runat="server" OnClick="btnSend_Click" />
<asp:Label ID="lblcaracteres" runat="server" />
