<%@ Page Language="C#" %>
<%-- Where MasterDefault and the menu send a visitor with no session (BRIMELORSite/AppsAccess.aspx, BRIMELORSite being
     this site): the sign-in page. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Redirect("~/WEB/Public/SignIn.aspx");
    }
</script>
