<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SendNADFileFTP" %>
<%@ Register TagPrefix="uc" TagName="DateTimePicker" Src="~/WEB/UserControls/DateTimePicker.ascx" %>
<%@ Register TagPrefix="uc" TagName="FrequencyReport" Src="~/WEB/UserControls/FrequencyReport.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:UpdatePanel ID="udpSchedule" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table2" runat="server"><tr><td></td></tr></table>
    <table><tr id="tr1" runat="server"><td></td></tr></table>
    <div id="Div1" runat="server"></div>
    <asp:Label ID="lblScheduleSending" runat="server" />
    <input type="hidden" id="txtSchedule" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" CausesValidation="false" OnClick="BtnNew_Onclick" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" Onclick="btnClear_Onclick" CausesValidation="false" />
    <asp:Label ID="lblTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Hour %>" /> <asp:DropDownList ID="ddlHours" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlMinutes" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem><asp:ListItem>32</asp:ListItem><asp:ListItem>33</asp:ListItem><asp:ListItem>34</asp:ListItem><asp:ListItem>35</asp:ListItem><asp:ListItem>36</asp:ListItem><asp:ListItem>37</asp:ListItem><asp:ListItem>38</asp:ListItem><asp:ListItem>39</asp:ListItem><asp:ListItem>40</asp:ListItem><asp:ListItem>41</asp:ListItem><asp:ListItem>42</asp:ListItem><asp:ListItem>43</asp:ListItem><asp:ListItem>44</asp:ListItem><asp:ListItem>45</asp:ListItem><asp:ListItem>46</asp:ListItem><asp:ListItem>47</asp:ListItem><asp:ListItem>48</asp:ListItem><asp:ListItem>49</asp:ListItem><asp:ListItem>50</asp:ListItem><asp:ListItem>51</asp:ListItem><asp:ListItem>52</asp:ListItem><asp:ListItem>53</asp:ListItem><asp:ListItem>54</asp:ListItem><asp:ListItem>55</asp:ListItem><asp:ListItem>56</asp:ListItem><asp:ListItem>57</asp:ListItem><asp:ListItem>58</asp:ListItem><asp:ListItem>59</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="ddlTimeZone" runat="server" DataTextField="DisplayName" DataValueField="Id" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlTimeZone" Text="*" />
    <asp:Label ID="lblStartDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <uc:DateTimePicker ID="dtpStartDate" runat="server" />
    <asp:Label ID="lblEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <uc:DateTimePicker ID="dtpEndDate" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <uc:FrequencyReport ID="fqSchedule" runat="server" />
    <asp:Label ID="lblActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Label ID="lblLeyend" runat="server" />
    <asp:Label ID="lblPatent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatent" runat="server" />
    <asp:Label ID="lblCustoms" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:TextBox ID="txtCustoms" runat="server" />
    <asp:Label ID="lblStartEntryDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryDateFrom %>" /> <uc:DateTimePicker ID="dpStartEntryDate" runat="server" />
    <asp:Label ID="lblEndEntryDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryDateTo %>" /> <uc:DateTimePicker ID="dpEndEntryDate" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:DropDownList ID="ddlOperationType" runat="server" />
    <asp:Label ID="lblConsolidated" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consolidated %>" /> <asp:RadioButtonList ID="rblConsolidated" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Label ID="lblPaymentDateI" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateFrom %>" /> <uc:DateTimePicker ID="dpPaymentDateI" runat="server" />
    <asp:Label ID="lblPaymentDateF" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateTo %>" /> <uc:DateTimePicker ID="dpPaymentDateF" runat="server" />
    <asp:Label ID="lblCreationDateI" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDateFrom %>" /> <uc:DateTimePicker ID="dpCreationDateI" runat="server" />
    <asp:Label ID="lblCreationDateF" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDateTo %>" /> <uc:DateTimePicker ID="dpCreationDateF" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="ddlStatus" runat="server" />
    <asp:Label ID="lblAutorizado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorized %>" /> <asp:DropDownList ID="ddlAutorizado" runat="server" />
    <asp:Label ID="lblCerrado" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Closed %>" /> <asp:DropDownList ID="ddlCerrado" runat="server" />
    <asp:Label ID="lblValidacion" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Validated %>" /> <asp:DropDownList ID="ddlValidacion" runat="server" />
    <asp:Button ID="btnSchedule" Text="<%$ Resources:SupplyTrack, ScheduleSending %>" runat="server" Onclick="btnSchedule_Onclick" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" Onclick="btnSearch_Onclick" CausesValidation="false" />
    <asp:GridView ID="grdSchedule" runat="server" AutoGenerateColumns="false" DataKeyNames="IdSchedule" AllowPaging="true" OnRowCommand="grdSchedule_RowCommand" OnPageIndexChanging="grdSchedule_PageIndexChanging">
        <Columns>
            <asp:ButtonField CommandName="select" DataTextField="Time" CausesValidation="false" HeaderText="<%$ Resources:SupplyTrack, Hour %>" />
            <asp:BoundField DataField="Frequency" HeaderText="<%$ Resources:SupplyTrack, Frequency %>" />
            <asp:BoundField DataField="FrecuencyDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="Parameters" HtmlEncode="false" HeaderText="<%$ Resources:SupplyTrack, Parameters %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblError" runat="server" />
    <asp:UpdatePanel ID="SendNow" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <table><tr id="trTable1" runat="server"><td></td></tr></table>
    <div id="lblSecSendNow" runat="server"></div>
    <asp:Label ID="lblSendNow" runat="server" />
    <input type="hidden" id="txtSend" runat="server" />
    <asp:Label ID="lblPedimento" runat="server" />
    <asp:TextBox ID="txtPedimento" runat="server" />
    <asp:Label ID="lblPaymentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <uc:DateTimePicker ID="dtpPaymentDate" runat="server" />
    <asp:Label ID="lblPatenteN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:TextBox ID="txtPatenteN" runat="server" />
    <asp:RequiredFieldValidator ID="rfvPatenteN" runat="server" ControlToValidate="txtPatenteN" ValidationGroup="SendNow" Text="*" />
    <asp:Label ID="lblAduanaN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customs %>" /> <asp:TextBox ID="txtAduanaN" runat="server" />
    <asp:Label ID="lblFechaEntradaN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryDate %>" /> <uc:DateTimePicker ID="dpFechaEntrada" runat="server" />
    <asp:Label ID="lblOperacionN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Operation %>" /> <asp:DropDownList ID="ddlOperacionN" runat="server" />
    <asp:Label ID="lblConsolidadoN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Consolidated %>" /> <asp:RadioButtonList ID="rblConsolidateN" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Label ID="lblValidadoN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Validated %>" /> <asp:DropDownList ID="ddlValidadoN" runat="server" />
    <asp:Label ID="lblFechaCreacionN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDate %>" /> <uc:DateTimePicker ID="dpFechaCreacionN" runat="server" />
    <asp:Label ID="lblEstatusN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="ddlEstatusN" runat="server" />
    <asp:Label ID="lblAutorizadoN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Authorized %>" /> <asp:DropDownList ID="ddlAutorizadoN" runat="server" />
    <asp:Label ID="lblCerradoN" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Closed %>" /> <asp:DropDownList ID="ddlCerradoN" runat="server" />
    <asp:Button ID="btnSend" Text="<%$ Resources:SupplyTrack, SendFile %>" runat="server" OnClick="btnSend_OnClick" ValidationGroup="SendNow" />
    <asp:Label ID="lblMsg" runat="server" />
    <asp:GridView ID="grdTransfer" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" /><asp:BoundField DataField="Enviado" HeaderText="<%$ Resources:SupplyTrack, Sent %>" /><asp:BoundField DataField="Intentos" HeaderText="<%$ Resources:SupplyTrack, IntentosEnvio %>" /><asp:BoundField DataField="Resultado" HeaderText="<%$ Resources:SupplyTrack, Result %>" /><asp:BoundField DataField="IDTransaccion" HeaderText="<%$ Resources:SupplyTrack, TransactionId %>" /></Columns></asp:GridView>
    <asp:Label ID="lblIDTransaction" runat="server" />
    <asp:TextBox ID="txtIDTransaction" runat="server" />
    <asp:Button ID="btnIDTransaction" Text="<%$ Resources:SupplyTrack, TransactionId %>" runat="server" OnClick="btnIdTransaction_OnClick" />
    <asp:Label ID="lblErrorSend" runat="server" />
    <asp:Button ID="btnReport" Text="<%$ Resources:SupplyTrack, Report %>" runat="server" CausesValidation="false" OnClientClick="window.open('../Reports/TransferGaldaRioFile.aspx'); return false;" />
    <ajax:ModalPopupExtender ID="MP" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
