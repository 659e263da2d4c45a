<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TaskEdit" %>
<%-- Pag_TaskEdit (module 18): a scheduled task (?IdTask=N; none: a new one): its code, data, schedule and limits, saved by
     Apply; its run counters and log below; Execute opens Pag_TaskExecute. --%>
<%@ Register TagPrefix="uc" TagName="NumberField" Src="~/WEB/UserControls/NumberField.ascx" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgStatus" runat="server" /> <asp:Label ID="lblStatus" runat="server" />
    <table>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaskCode %>" /></td><td><asp:TextBox ID="valTaskCode" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaskData %>" /></td><td><asp:TextBox ID="valTaskData" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NextExecutionDateUTC %>" /></td><td><uc:DateTimePicker ID="valNextExecutionDateUTC" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdditionAmount %>" /></td><td><uc:NumberField ID="valAdditionAmount" runat="server" />
            <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Unit %>" /> <asp:DropDownList ID="valAdditionUnit" runat="server"><asp:ListItem Value="MONTH" Text="<%$ Resources:SupplyTrack, Month %>" /><asp:ListItem Value="DAY" Text="<%$ Resources:SupplyTrack, Day %>" /><asp:ListItem Value="HOUR" Text="<%$ Resources:SupplyTrack, Hour %>" /><asp:ListItem Value="MIN" Text="<%$ Resources:SupplyTrack, Minute %>" /><asp:ListItem Value="SEC" Text="<%$ Resources:SupplyTrack, Second %>" /></asp:DropDownList></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HoursRangeUTC %>" /></td><td><asp:TextBox ID="valHoursRangeUTC" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RecoverySeconds %>" /></td><td><uc:NumberField ID="valRecoverySeconds" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxBusyMinutes %>" /></td><td><uc:NumberField ID="valMaxBusyMinutes" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxErrors %>" /></td><td><uc:NumberField ID="valMaxErrors" runat="server" /></td></tr>
        <tr><td><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /></td><td><asp:CheckBox ID="valActive" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnApply" runat="server" Text="<%$ Resources:SupplyTrack, Apply %>" OnClick="btnApply_Click" />
    <asp:Button ID="btnExecute" runat="server" Text="<%$ Resources:SupplyTrack, Execute %>" OnClick="btnExecute_Click" />
    <asp:Label ID="lblActionError" runat="server" />
    <asp:PlaceHolder ID="phDetails" runat="server">
        <asp:Label ID="lblCountExecutions" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TaskErrors %>" /> <asp:Label ID="lblCountErrors" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BusySinceUTC %>" /> <asp:Label ID="lblBusyStartDateUTC" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SecondsPerRunAvg %>" /> <asp:Label ID="lblSecondsPerBusyAvg" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastTickUTC %>" /> <asp:Label ID="lblLastTickDateUTC" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SecondsPerTickAvg %>" /> <asp:Label ID="lblSecondsPerTickAvg" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastExecution %>" /> <asp:Label ID="lblLastExecutionDateUTC" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Error %>" /> <asp:Label ID="lblLastExecutionError" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Message %>" /> <asp:TextBox ID="lblLastExecutionMessage" runat="server" TextMode="MultiLine" ReadOnly="true" />
        <asp:GridView ID="grdLog" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ExecutionDateUTC" HeaderText="<%$ Resources:SupplyTrack, ExecutionDate %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Duration %>"><ItemTemplate><%# time((DateTime)Eval("ExecutionDateUTC"), (DateTime?)Eval("EndDateUTC")) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Error %>"><ItemTemplate><%# format(Eval("Error")) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Result %>"><ItemTemplate><%# format(Eval("ResultMessage")) %></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
    </asp:PlaceHolder>
</asp:Content>
