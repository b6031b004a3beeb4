/*
 * Renders an ASP.NET server control that lets a user enter a date, a time, or both, and reads the
 * entered value back on postback. The mode flags choose the markup. Any mode with the Date bit
 * emits year, month and day text boxes, plus hour and minute boxes when the Time bit is also set,
 * along with a calendar image and a hidden field named by UniqueID. Time alone emits hour and
 * minute drop-down lists instead. All settings and the value are kept in ViewState, so they
 * persist across postbacks; LoadPostData writes the posted text into Value, and Render parses
 * Value back into the separate fields.
 */
namespace Calendar51aspx
{
	using System;
	using System.Collections.Specialized ;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Drawing.Design;
	using System.Text;
	using System.ComponentModel.Design;

	[
	DefaultProperty("Text"), 
		ToolboxData("<{0}:Calendar runat=server></{0}:Calendar>"),
		Designer(typeof(Calendar51aspx.CalendarDesigner))
	]
	public class Calendar : System.Web.UI.Control, IPostBackDataHandler
	{
		private string	text			= null;
		/// <summary>
		/// Being static, this is shared by every instance; it is written into the frame style only
		/// when both the Date and Time bits are set, and it carries no unit.
		/// </summary>
		public static string _DATETIMEPICKER_WIDTH = "156";

		protected override void CreateChildControls()
		{
			// The fixed key makes the stylesheet link register once per page even when several
			// calendars are on it; CalendarResource is prefixed directly, so it needs its trailing
			// slash.
			this.Page.RegisterClientScriptBlock("CalendarCss","<link rel=\"stylesheet\" type=\"text/css\" href=\"" + this.CalendarResource +"Calendar.css\">");

		}

		/// <summary>
		/// All is the bitwise union of Date and Time, and Render tests each bit separately, so All
		/// takes the date branch with the time boxes added.
		/// </summary>
		public enum DatePickerMode
		{
			Date = 0x01, 
			Time = 0x02,
			All = 0x03
		}

		/// <summary>
		/// In Time mode the hour list posts under UniqueID and the minute list under
		/// UniqueID_Minute with a leading colon, so hour 14 and minute option ':05' concatenate to
		/// '14:05', and two blank choices give an empty string. Returning false means ASP.NET never
		/// calls RaisePostDataChangedEvent.
		/// </summary>
		public virtual bool LoadPostData(string postDataKey, NameValueCollection values) 
		{ 
			string presentValue = values[this.UniqueID]; 
			if(this.CalendarMode == Calendar.DatePickerMode.Time) presentValue += values[this.UniqueID + "_Minute"];
			Value = presentValue;
			return false; 
		}

		public virtual void RaisePostDataChangedEvent() 
		{
		}

		protected override void Render(HtmlTextWriter output)
		{
			StringBuilder builder = new StringBuilder();
			Calendar.DatePickerMode tMode = this.CalendarMode;

			string sYear = "";
			string sMonth = "";
			string sDay = "";
			string sHour = "";
			string sMinute = "";

			// Value falls back to today's date when unset, so parsing is skipped only when Value
			// was set to an empty string; an unparseable value leaves every field blank instead of
			// throwing.
			if(Value != "")
			{
				try
				{
					DateTime tDateTime = DateTime.Parse(Value);
					sYear = tDateTime.Year.ToString();
					sMonth = tDateTime.Month.ToString();
					sDay = tDateTime.Day.ToString();

					sHour = tDateTime.Hour.ToString();
					sMinute = tDateTime.Minute.ToString();
				}
				catch
				{
					sYear = "";
					sMonth = "";
					sDay = "";

					sHour = "";
					sMinute = "";
				}
			}

			if( (tMode & Calendar.DatePickerMode.Date) == Calendar.DatePickerMode.Date)
			{
				string iFrameName = this.UniqueID + "DateTimePicker";
				// Registered under one key, so the script, its path variables and the shared
				// iFrmCalendar frame appear once per page however many date pickers render.
				this.Page.RegisterStartupScript( "DatePickerScript", "<script language=\"javascript\">var _DatePickerCssPath='" + this.CalendarResource + "Calendar.css';\nvar _DatePickerImagePath='" + this.CalendarResource + "';</script>\n<script language=\"javascript\" src=\"" + this.CalendarResource + "Calendar.js\"></script><IFRAME id=iFrmCalendar name=iFrmCalendar style='display:none'></IFRAME>");
				builder.Append("<span class=DPFrame id=\"" + iFrameName + "\" style=\""); 

				if( (tMode & Calendar.DatePickerMode.Time) == Calendar.DatePickerMode.Time)
				{
					builder.Append("width:" + _DATETIMEPICKER_WIDTH + ";"); 
				}
				builder.Append((this.Display ? "" : " display:none") + ";"); 

				builder.Append("\">\n");

				builder.Append("<input" + (this.ReadOnly ? " disabled" : "")
					+ " id=\"" + this.UniqueID + "_year\" name=\"" + this.UniqueID + "_year\" class=DPYear type=text value=\"" + sYear + "\" size=4 maxlength=4 onfocus=\"return dp_focus('year');\"  onkeypress=\"return KeyFilter('number');\" onkeydown=\"return dp_keyDown('year');\" onchange=\"dp_change();\" onblur=\"dp_blur();\">\n");
				builder.Append("<span class='DPSpan'>-</span>");

				builder.Append("<input" + (this.ReadOnly ? " disabled" : "")
					+ " id=\"" + this.UniqueID + "_month\" name=\"" + this.UniqueID + "_month\" class=DPMonth type=text value=\"" + sMonth + "\" size=2 maxlength=2 onfocus=\"return dp_focus('month');\"  onkeypress=\"return KeyFilter('number');\" onkeydown=\"return dp_keyDown('month');\" onchange=\"dp_change();\" onblur=\"dp_blur();\">\n");
				builder.Append("<span class='DPSpan'>-</span>");
				builder.Append("<input" + (this.ReadOnly ? " disabled" : "")
					+ " id=\"" + this.UniqueID + "_day\" name=\"" + this.UniqueID + "_day\" class=DPDay type=text value=\"" + sDay + "\" size=2 maxlength=2 onfocus=\"return dp_focus('day');\"  onkeypress=\"return KeyFilter('number');\" onkeydown=\"return dp_keyDown('day');\" onchange=\"dp_change();\" onblur=\"dp_blur();\">\n");

				if( (tMode & Calendar.DatePickerMode.Time) == Calendar.DatePickerMode.Time)
				{
					builder.Append("<span class='DPSpan'> </span>");
					builder.Append("<input" + (this.ReadOnly ? " disabled" : "")
						+ " id=\"" + this.UniqueID + "_hour\" name=\"" + this.UniqueID + "_hour\" class=DPMonth type=text value=\"" + sHour + "\" size=2 maxlength=2 onfocus=\"return dp_focus('hour');\"  onkeypress=\"return KeyFilter('number');\" onkeydown=\"return dp_keyDown('hour');\" onchange=\"dp_change();\" onblur=\"dp_blur();\">\n");
					builder.Append("<span class='DPSpan'>:</span>");
					builder.Append("<input" + (this.ReadOnly ? " disabled" : "")
						+ " id=\"" + this.UniqueID + "_minute\" name=\"" + this.UniqueID + "_minute\" class=DPMonth type=text value=\"" + sMinute + "\" size=2 maxlength=2 onfocus=\"return dp_focus('minute');\"  onkeypress=\"return KeyFilter('number');\" onkeydown=\"return dp_keyDown('minute');\" onchange=\"dp_change();\" onblur=\"dp_blur();\">\n");

				}

				builder.Append("<span class=DPSep></span>\n");


				builder.Append("<img" + (this.ReadOnly ? " disabled" : "")
					+ " class=\"DPimg\" src=\"" + this.CalendarResource + "Calendar.gif\" onclick=\"GetCalendar(this,'" + this.ClientID + "'); return false;\" title=\"点击选择日期\">\n");

				// This hidden input carries the control's UniqueID, so it is the field
				// LoadPostData reads in date modes; the value is attribute-encoded because Value
				// can hold posted text.
				builder.Append("<input type=hidden value='" + HttpUtility.HtmlAttributeEncode(this.Value) + "' id=\"" + this.UniqueID + "\" name=\"" + this.UniqueID + "\">\n");
				builder.Append("</span>\n");
			}
			else
			{
				// Reached only for Time alone; a mode with neither bit set renders nothing at all.
				if( (tMode & Calendar.DatePickerMode.Time) == Calendar.DatePickerMode.Time)
				{
					builder.Append("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\"");
					builder.Append("\"" + (this.Display ? "" : "style=display:none") + ";"); 

					builder.Append("\">");
					builder.Append("<tr><td><select" + (this.ReadOnly ? " disabled" : "")
						+ " id=\"" + this.UniqueID + "\" name=\"" + this.UniqueID + "\" style=\"width:50px;\">");
					// Index -1 adds a blank first option so an empty hour can be posted; 0 through
					// 23 follow, and the one whose text equals the parsed hour is selected.
					for(int i=-1;i<24;i++)
					{
						if(i == -1)
						{
							builder.Append("<option value=\"\">&nbsp;</option>");
						}
						else
						{
							builder.Append("<option value=\"" + i + "\"");

							if(sHour == i.ToString())
							{
								builder.Append(" selected");
							}

							builder.Append(">" + i + "</option>");
						}
					}

					builder.Append("</select>&nbsp;");


					builder.Append("<select" + (this.ReadOnly ? " disabled" : "")
						+ " id=\"" + this.UniqueID + "_Minute\" name=\"" + this.UniqueID + "_Minute\" style=\"width:50px;\">");
					for(int i=-1;i<12;i++)
					{
						if(i == -1)
						{
							builder.Append("<option value=\"\">&nbsp;</option>");
						}
						else
						{
							// Twelve options step by five minutes, 0 to 55, shown and posted
							// zero-padded with a colon, such as ':05'. Selection compares the
							// unpadded minute, so a parsed minute of 5 selects ':05', while a
							// minute such as 7 matches none and the list falls back to its blank
							// first option.
							int tminute = i * 5;
							string sMin = tminute < 10 ? "0" + tminute: tminute.ToString();
							builder.Append("<option value=\":" + sMin + "\"");

							if(sMinute == tminute.ToString())
							{
								builder.Append(" selected");
							}

							builder.Append(">:" + sMin + "</option>");
						}
					}

					builder.Append("</select>");

					builder.Append("</td></tr></table>");
				}


			}
			output.Write(builder.ToString());
		}


		


		#region 属性

		[Category("Appearance"),
			Bindable(true),
			DefaultValue("")
		]
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		[Category("Calendar"),
		Browsable(true),
		Description("设置或获取日历控件引用的资源(图片,样式表文件,及Javascript脚本文件)的路径,以反斜杠结束")
		]
		public string CalendarResource
		{
			get
			{
				if(this.ViewState["CalendarResource"] != null)
				{
					return this.ViewState["CalendarResource"].ToString();
				}
				else
				{
					// Default resource folder used when none is set; file names are appended to it
					// directly, so a replacement must end with a slash.
					return "obrirenResource/";
				}

			}
			set
			{
				this.ViewState["CalendarResource"] = value; 
			}
		}

		[Category("Calendar"),
		Browsable(true),
		Description("设置或获取日历控件的显示样式")
		]
		public Calendar.DatePickerMode CalendarMode
		{
			get
			{
				if(this.ViewState["CalendarMode"] == null)
				{
					return Calendar.DatePickerMode.Date;
				}
				else
				{
					return (Calendar.DatePickerMode)this.ViewState["CalendarMode"];
				}
			}
			set{this.ViewState["CalendarMode"] = value;}
		}

		[Category("Calendar"),
		Browsable(true),
		Description("设置或获取日历控件是否显示")
		]
		public bool Display
		{
			get
			{
				if(this.ViewState["_Display"] != null)
				{
					// The stored value is parsed back from its string form; the control is shown
					// unless Display was set to false.
					return  bool.Parse(this.ViewState["_Display"].ToString());
				}
				else
				{
					return true;
				}
			}
			set{this.ViewState["_Display"] = value;}
		}


		[Category("Calendar"),
		Browsable(true),
		Description("设置或获取日历控件的只读属性")
		]
		public bool ReadOnly
		{
			get
			{
				if(this.ViewState["ReadOnly"] != null)
				{
					return  bool.Parse(this.ViewState["ReadOnly"].ToString());
				}
				else
				{
					return false;
				}
			}
			set{this.ViewState["ReadOnly"] = value;}
		}

		[Category("Calendar"),
		Browsable(true),
		Description("设置或获取日历控件的值")
		]
		public string Value
		{
			get
			{
				if(this.ViewState["VALUE"] != null)
				{
					return this.ViewState["VALUE"].ToString();
				}
				else
				{
					// The default is today's local date as year-month-day without zero padding, so
					// month 3 gives '3', built from three separate reads of the clock.
					return System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Day;
				}
			}
			set{this.ViewState["VALUE"] = value;}
		}
		#endregion
	}
}
