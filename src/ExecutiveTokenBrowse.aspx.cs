/*
 * On the first request, the page copies five posted form values into its own hidden fields. For a
 * signed-in forms user, it then reads the ticket's user data through URLMessage and fills four
 * hidden fields on the master page. Requests that are not authenticated, and any exception along
 * the way, go to ExecutiveLogin.aspx. Postbacks skip all of this.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Data.SqlClient;

public partial class ExecutiveTokenBrowse : System.Web.UI.Page
{
    protected HiddenField hdftokenstatus_id;
    protected HiddenField hdftokenstatussummery;
    protected HiddenField hdfCustomerID;
    protected HiddenField hdfExecutiveID;
    protected HiddenField hdfModuleID;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Request.Form is read only when this is not a postback, so values posted here seed
            // the hidden fields; a missing or empty field leaves that control's existing value as
            // is.
            if (!IsPostBack)
            {
                if (!String.IsNullOrEmpty(Request.Form["hdftokenstatus_id"]))
                {
                    hdftokenstatus_id.Value = Request.Form["hdftokenstatus_id"];
                }

                if (!String.IsNullOrEmpty(Request.Form["hdftokenstatussummery"]))
                {
                    hdftokenstatussummery.Value = Request.Form["hdftokenstatussummery"];
                }

                if (!String.IsNullOrEmpty(Request.Form["hdfCustomerID"]))
                {
                    hdfCustomerID.Value = Request.Form["hdfCustomerID"];
                }

                if (!String.IsNullOrEmpty(Request.Form["hdfExecutiveID"]))
                {
                    hdfExecutiveID.Value = Request.Form["hdfExecutiveID"];
                }

                if (!String.IsNullOrEmpty(Request.Form["hdfModuleID"]))
                {
                    hdfModuleID.Value = Request.Form["hdfModuleID"]; 
                }


                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    // The cast assumes forms authentication; any other identity type throws
                    // InvalidCastException, which the catch below turns into a login redirect.
                    FormsIdentity id = (FormsIdentity)User.Identity;
                    FormsAuthenticationTicket ticket = id.Ticket;
                    string userData = ticket.UserData;

                    URLMessage message = new URLMessage(userData);

                    // FindControl returns null when the master page has no control with that ID,
                    // so the assignments below would throw and also end in the login redirect.
                    HiddenField hdfExecutiveid = (HiddenField)this.Page.Master.FindControl("hdfExecutive_id");
                    HiddenField thdfTokenRights = (HiddenField)this.Page.Master.FindControl("TokenRights");
                    HiddenField thdfAppMode = (HiddenField)this.Page.Master.FindControl("hdfAppMode");
                    HiddenField thdfUserName = (HiddenField)this.Page.Master.FindControl("hdfUserName");


                    thdfUserName.Value = message.GetParam("ExecutiveUserName", "");
                    hdfExecutiveid.Value = message.GetParam("ExecutiveUserID", "");
                    thdfTokenRights.Value = message.GetParam("TokenRights", "");
                    thdfAppMode.Value = message.GetParam("AppMode", "");
                }
                else
                {
                    // Passing false lets the page finish its lifecycle instead of aborting the
                    // thread to end the response.
                    HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", false);
                }
            }

            
        }
        catch (Exception)
        {
            HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", false);
        }
    }
}
