/*
 * Tests for the Calendar date picker control. Each test sets its mode, value or flags, and
 * sometimes feeds it posted form data through Post. It then renders the control with Render and
 * looks for exact fragments of the HTML. The child boxes are named after the control's ID with
 * suffixes such as _year or _hour, and the hidden input carries the whole value.
 */
using System.Collections.Specialized;
using System.IO;
using System.Web.UI;
using Xunit;
using Calendar = Calendar51aspx.Calendar;

public class CalendarTests
{
    /// <summary>
    /// xUnit builds a new class instance for every test, so each test starts from a fresh control.
    /// The ID "c" is the prefix of every box name asserted below.
    /// </summary>
    readonly Calendar c = new Calendar { ID = "c" };

    string Render()
    {
        new Page().Controls.Add(c);
        var sw = new StringWriter();
        c.RenderControl(new HtmlTextWriter(sw));
        return sw.ToString();
    }

    /// <summary>
    /// Hands the fields straight to the control the way the page does on postback; the entry whose
    /// key equals UniqueID holds the main value.
    /// </summary>
    void Post(NameValueCollection values)
    {
        ((IPostBackDataHandler)c).LoadPostData(c.UniqueID, values);
    }

    [Fact]
    public void DateModeFillsTheBoxesAndTheHiddenInput()
    {
        c.Value = "2024-2-29";
        string html = Render();
        Assert.Contains("id=\"c_year\" name=\"c_year\" class=DPYear type=text value=\"2024\"", html);
        Assert.Contains("id=\"c_month\" name=\"c_month\" class=DPMonth type=text value=\"2\"", html);
        Assert.Contains("id=\"c_day\" name=\"c_day\" class=DPDay type=text value=\"29\"", html);
        Assert.Contains("<input type=hidden value='2024-2-29' id=\"c\" name=\"c\">", html);
        Assert.DoesNotContain("c_hour", html);
    }

    [Fact]
    public void AllModeAddsTheHourAndMinuteBoxes()
    {
        c.CalendarMode = Calendar.DatePickerMode.All;
        Post(new NameValueCollection { { "c", "2024-2-29 8:45" }, { "c_minute", "45" } });
        Assert.Equal("2024-2-29 8:45", c.Value);
        string html = Render();
        Assert.Contains("id=\"c_hour\" name=\"c_hour\" class=DPMonth type=text value=\"8\"", html);
        Assert.Contains("id=\"c_minute\" name=\"c_minute\" class=DPMonth type=text value=\"45\"", html);
    }

    [Fact]
    public void TimeModePostsTheHourAndMinuteAndSelectsThem()
    {
        c.CalendarMode = Calendar.DatePickerMode.Time;
        // In Time mode the posted hour "14" and minute ":30" give the value "14:30", so the minute
        // options carry their own leading colon.
        Post(new NameValueCollection { { "c", "14" }, { "c_Minute", ":30" } });
        Assert.Equal("14:30", c.Value);
        string html = Render();
        Assert.Contains("<option value=\"14\" selected>14</option>", html);
        Assert.Contains("<option value=\":30\" selected>:30</option>", html);
        Assert.DoesNotContain("c_year", html);

        c.Value = "9:05";
        Assert.Contains("<option value=\":05\" selected>:05</option>", Render());
    }

    [Fact]
    public void DisplayFalseHidesAndReadOnlyDisables()
    {
        c.Display = false;
        c.ReadOnly = true;
        string html = Render();
        Assert.Contains("style=\" display:none;\"", html);
        Assert.Contains("<input disabled id=\"c_year\"", html);
        Assert.Contains("<img disabled class=\"DPimg\"", html);
    }

    [Fact]
    public void AValueThatIsNotADateLeavesTheBoxesEmpty()
    {
        // Text that does not parse as a date leaves the year and day boxes empty.
        c.Value = "明天";
        string html = Render();
        Assert.Contains("class=DPYear type=text value=\"\"", html);
        Assert.Contains("class=DPDay type=text value=\"\"", html);
    }
}
