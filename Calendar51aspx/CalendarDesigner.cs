/*
 * Supplies the design-surface preview for the Calendar control. Initialize keeps the component as
 * a Calendar, and GetDesignTimeHtml renders a one-cell table holding a text box with the control's
 * Value and the calendar image taken from its resource path.
 */
namespace Calendar51aspx
{
	using System.IO ;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	using System.Drawing.Design;
	using System.ComponentModel.Design;

	public class CalendarDesigner : System.Web.UI.Design.ControlDesigner
	{
		private Calendar _Calendar;

		public override string GetDesignTimeHtml()
		{
			StringWriter sw = new StringWriter();
			HtmlTextWriter tw =new HtmlTextWriter(sw);

			Table tbTable = new Table();
			tbTable.CellPadding = 0;
			tbTable.CellSpacing = 0;

			TableRow tbRow = new TableRow();
			TableCell tbCell = new TableCell();
			
			TextBox tb = new TextBox();
			tb.Width = new Unit("100px");
			tb.Text = _Calendar.Value;
			tbCell.Controls.Add(tb);

			System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
			img.ImageUrl = _Calendar.CalendarResource + "Calendar.gif";
			img.ImageAlign = ImageAlign.Top;
			img.BorderWidth = new Unit("0px");
			tbCell.Controls.Add(img);
			tbCell.Wrap = false;
			
			tbRow.Cells.Add(tbCell);

			tbTable.Rows.Add(tbRow);
			
			tbTable.RenderControl(tw);

			return sw.ToString();
		}

		public override void Initialize(IComponent component)
		{
			// The cast must happen before GetDesignTimeHtml runs, since that method reads
			// _Calendar without a null check.
			this._Calendar = (Calendar)component;

			base.Initialize(component);
		}

	}

	
}
