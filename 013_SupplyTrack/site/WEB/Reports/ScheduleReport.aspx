<%-- Schedule reports: a report of a module, sent at a time and frequency to mail addresses, kept with its filters; the schedules kept are listed. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ScheduleReport" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%@ Register TagPrefix="uc" TagName="FrequencyReport" Src="~/WEB/UserControls/FrequencyReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="TargetInventoryFilter" Src="~/WEB/UserControls/TargetInventoryFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="HTSConfigReportLogFilter" Src="~/WEB/UserControls/HTSConfigReportLogFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="CertificateOfOriginReportLogFilter" Src="~/WEB/UserControls/CertificateOfOriginReportLogFilter.ascx" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="BtnNew_Onclick" CausesValidation="false" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Onclick" CausesValidation="false" />
    <asp:UpdatePanel ID="udpSchedule" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblModule" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModuleELLETEC %>" /> <asp:DropDownList ID="ddlModule" runat="server" DataTextField="ModuleName" DataValueField="IdModule" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="ddlModuleSelected"><asp:ListItem Value="-1" Text="(---)" /></asp:DropDownList>
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlModule" InitialValue="-1" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlModule" InitialValue="-1" Text="*" />
    <asp:Label ID="lblReport" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Report %>" /> <asp:DropDownList ID="ddlReport" runat="server" DataTextField="ReportDescription" DataValueField="IdReport" AutoPostBack="true" OnSelectedIndexChanged="ddlReportSelected" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlReport" InitialValue="-1" Text="*" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="ddlReport" Text="*" />
    <asp:Label ID="lblTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Hours %>" /> <asp:DropDownList ID="ddlHours" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlMinutes" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem><asp:ListItem>32</asp:ListItem><asp:ListItem>33</asp:ListItem><asp:ListItem>34</asp:ListItem><asp:ListItem>35</asp:ListItem><asp:ListItem>36</asp:ListItem><asp:ListItem>37</asp:ListItem><asp:ListItem>38</asp:ListItem><asp:ListItem>39</asp:ListItem><asp:ListItem>40</asp:ListItem><asp:ListItem>41</asp:ListItem><asp:ListItem>42</asp:ListItem><asp:ListItem>43</asp:ListItem><asp:ListItem>44</asp:ListItem><asp:ListItem>45</asp:ListItem><asp:ListItem>46</asp:ListItem><asp:ListItem>47</asp:ListItem><asp:ListItem>48</asp:ListItem><asp:ListItem>49</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>51</asp:ListItem><asp:ListItem>52</asp:ListItem><asp:ListItem>53</asp:ListItem><asp:ListItem>54</asp:ListItem><asp:ListItem>55</asp:ListItem><asp:ListItem>56</asp:ListItem><asp:ListItem>57</asp:ListItem><asp:ListItem>58</asp:ListItem><asp:ListItem>59</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlTimeZone" runat="server" DataTextField="DisplayName" DataValueField="Id" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlTimeZone" Text="*" />
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <uc:DateTimePicker ID="dtpStartDate" runat="server" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <uc:DateTimePicker ID="dtpEndDate" runat="server" />
    <uc:FrequencyReport ID="fqReport" runat="server" />
    <asp:Label ID="lblAttachment" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Attachment %>" /> <asp:RadioButtonList ID="rblAttachment" runat="server"><asp:ListItem Value="1">PDF</asp:ListItem><asp:ListItem Value="2">EXCEL</asp:ListItem></asp:RadioButtonList>
    <asp:Label ID="lblActive" runat="server" />
    <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AdditionalEmails %>" /> <asp:TextBox ID="txtAdditionalEMails" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtAdditionalEMails" ValidationExpression="^\s*[\w.+-]+@[\w-]+(\.[\w-]+)+(\s*[,;]\s*[\w.+-]+@[\w-]+(\.[\w-]+)+)*\s*$" Text="*" />
    <asp:RequiredFieldValidator ID="reqName" runat="server" ControlToValidate="rblAttachment" Text="*" />
    <asp:Button ID="btnSchedule" Text="<%$ Resources:SupplyTrack, Schedule %>" runat="server" OnClick="btnSchedule_Onclick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Onclick" CausesValidation="false" />
    <table id="Table1" runat="server" visible="false"><tr><td></td></tr></table>
    <table><tr id="trPedimentoNum" runat="server"><td></td></tr></table>
    <div id="lblSecPedimentoNumber" runat="server"></div>
    <asp:Label ID="lblReportFilter" runat="server" />
    <uc:TargetInventoryFilter ID="tgInventory" runat="server" Visible="false" />
    <uc:HTSConfigReportLogFilter ID="stHTS" runat="server" Visible="false" />
    <uc:CertificateOfOriginReportLogFilter ID="COFilter" runat="server" Visible="false" />
    <asp:Button ID="btnSaveFilterCertificateOrigin" Text="<%$ Resources:SupplyTrack, SaveFilters %>" runat="server" OnClick="btnSaveFilterCertificateOrigin_Click" Visible="false" />
    <asp:Button ID="btnSaveFiltersHTSConfigReportLog" Text="<%$ Resources:SupplyTrack, SaveFilters %>" runat="server" OnClick="btnSaveFiltersHTSConfigReportLog_Onclick" Visible="false" />
    <asp:Button ID="btnSaveFilters" Text="<%$ Resources:SupplyTrack, SaveFilters %>" runat="server" OnClick="btnSaveFilters_Onclick" Visible="false" />
    <asp:GridView ID="grdSchedule" runat="server" AutoGenerateColumns="false" DataKeyNames="IdScheduledReportConfig" AllowPaging="true" OnRowCommand="grdSchedule_RowCommand" OnPageIndexChanging="grdSchedule_PageIndexChanging">
        <Columns>
            <asp:ButtonField HeaderText="<%$ Resources:SupplyTrack, Report %>" CommandName="select" DataTextField="report" CausesValidation="false" />
            <asp:BoundField DataField="time" HeaderText="<%$ Resources:SupplyTrack, Time %>" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Frequency %>" DataField="frequency" />
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Parameters %>" DataField="parameters" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblError" runat="server" />
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
