<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TaskSearch" %>
<%-- Pag_TaskSearch (module 18): the scheduled tasks (only the active ones if checked), each with its schedule, next and
     last run and status, linked to its edit page. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyActiveTasks %>" /> <asp:CheckBox ID="chkOnlyActiveTasks" runat="server" />
    <asp:Button ID="btnSearch" runat="server" Text="<%$ Resources:SupplyTrack, Search %>" OnClick="btnSearch_Click" />
    <asp:GridView ID="grdTasks" runat="server" AutoGenerateColumns="false" DataKeyNames="IdTask">
        <Columns>
            <asp:HyperLinkField HeaderText="<%$ Resources:SupplyTrack, TaskCode %>" DataTextField="TaskCode" DataNavigateUrlFields="IdTask" DataNavigateUrlFormatString="~/WEB/Forms/Pag_TaskEdit.aspx?IdTask={0}" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, TaskData %>" DataField="TaskData" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Schedule %>"><ItemTemplate><%# execution_hours((decimal?)Eval("AdditionAmount"), (string)Eval("AdditionUnit"), (string)Eval("HoursRangeUTC"), (decimal?)Eval("MaxBusyMinutes")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, NextExecution %>"><ItemTemplate><%# next_execution((DateTime?)Eval("NextExecutionDateUTC")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, LastExecution %>"><ItemTemplate><%# last_execution((DateTime?)Eval("LastExecutionDateUTC")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, LastResult %>"><ItemTemplate><%# last_result((string)Eval("LastExecutionMessage"), (bool?)Eval("LastExecutionError")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><%# status((string)Eval("StatusText"), (char)Eval("StatusSemaphore")) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><%# format_bool((bool)Eval("Active")) %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
