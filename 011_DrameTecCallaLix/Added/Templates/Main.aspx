<%@ Page Language="C#" AutoEventWireup="true" Inherits="DrameTec.Scheduler.Templates.Main" %>
<%-- The scheduler's frame page: scheduler.js loads <StyleFolder>Templates/Main.aspx?id=ID&height=H into the control's
     iframe; the code-behind writes EmbededScript (schedulerID, schedulerHeight, common.js, main.js) and main.js draws
     the view into #header, #view, #form and #message. --%>
<!DOCTYPE html>
<html>
<head>
    <title>Scheduler</title>
    <style type="text/css">
        body { margin: 0; font: 12px sans-serif; overflow: hidden; }
        #header { padding: 2px; background: #e8eef7; border-bottom: 1px solid #9ab; }
        #header .views { float: right; }
        #view { overflow: auto; }
        #form { padding: 2px; background: #f7f3e0; }
        #message { color: #a00; }
        table.month { width: 100%; border-collapse: collapse; table-layout: fixed; }
        table.month th { font-weight: normal; color: #555; }
        table.month td { border: 1px solid #ccd; vertical-align: top; height: 30px; overflow: hidden; cursor: pointer; }
        table.month td.other { color: #aaa; }
        table.month td.today { background: #fff8d0; }
        .num { font-size: 10px; }
        .event { background: #dde8ff; margin: 1px; white-space: nowrap; overflow: hidden; font-size: 11px; }
        .dayhead { background: #eef; cursor: pointer; padding: 1px 3px; }
        .add { color: #36c; font-weight: bold; }
        .none { color: #999; padding: 1px 3px; }
    </style>
</head>
<body>
    <div id="header"></div>
    <div id="view"></div>
    <div id="form"></div>
    <div id="message"></div>
    <asp:PlaceHolder ID="scripts" runat="server"><%= EmbededScript %></asp:PlaceHolder>
</body>
</html>
