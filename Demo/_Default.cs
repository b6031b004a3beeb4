/*
 * A web page where clicking the select button writes the date picked in the calendar control into
 * a message label.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Demo
{
    /// <summary>
    /// 日期控件aspx格式
    /// </summary>
    public class _Default : System.Web.UI.Page 
    {
        protected HtmlForm form1;
        protected Calendar51aspx.Calendar Calendar1;
        protected Label lbMsg;
        protected Button btnSelect;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnSelect_Click(object sender, EventArgs e)
        {
            // The calendar's value is HTML-encoded before being placed in the label, so any markup
            // in it shows as plain text.
            lbMsg.Text = "您选择的日期是：" + HttpUtility.HtmlEncode(Calendar1.Value);
        }      
    }

}
