<%@ Page Language="C#" %>
<%-- Stand-in for the larger program's staff sign-in page: it checks no password. It signs in
     whoever posts the form, with the posted fields, URL-encoded, as the ticket's user data. --%>
<script runat="server">
    /// <summary>
    /// On a post, sets the forms ticket as the sign-in cookie and sends the user to the browse page.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod == "POST")
        {
            FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1, Request.Form["ExecutiveUserName"],
                DateTime.Now, DateTime.Now.AddMinutes(30), false,
                String.Join("&", Array.ConvertAll(Request.Form.AllKeys, k => k + "=" + HttpUtility.UrlEncode(Request.Form[k]))));
            Response.Cookies.Add(new HttpCookie(FormsAuthentication.FormsCookieName, FormsAuthentication.Encrypt(ticket)));
            Response.Redirect("ExecutiveTokenBrowse.aspx", false);
        }
    }
</script>
<html>
<body>
    <form method="post">
        ExecutiveUserName <input name="ExecutiveUserName" /><br />
        ExecutiveUserID <input name="ExecutiveUserID" /><br />
        TokenRights <input name="TokenRights" /><br />
        AppMode <input name="AppMode" /><br />
        <input type="submit" value="Sign in" />
    </form>
</body>
</html>
