/*
 * Checks the text helpers of strreplace and the visitor-list helpers of mysession against fixed
 * strings.
 */
using braviren;
using elteno;
using Xunit;

public class StrreplaceTests
{
    readonly strreplace s = new strreplace();
    const string text = " <b>\t\"a\" 'b'\r\nc=* ";

    [Fact]
    public void MsgstrTurnsTextIntoHtmlForDisplay()
    {
        // Traced: each space and the tab become &nbsp;, the tag and both kinds of quote are
        // encoded, and \r\n becomes <BR/>.
        Assert.Equal("&nbsp;&lt;b&gt;&nbsp;&quot;a&quot;&nbsp;&#39;b&#39;<BR/>c=*&nbsp;", s.msgstr(text));
    }

    [Fact]
    public void TxtstrStripsTextToPlain()
    {
        // Only the letters survive; whitespace, brackets, quotes, = and * are all dropped.
        Assert.Equal("babc", s.txtstr(text));
    }

    [Fact]
    public void HtmlstrThenRehtmlstrGivesTheTextBack()
    {
        Assert.Equal("&quot;a&quot; &#39;b&#39;", s.htmlstr("\"a\" 'b'"));
        Assert.Equal(text, s.rehtmlstr(s.htmlstr(text)));
    }
}

public class MysessionTests
{
    readonly mysession m = new mysession();

    [Fact]
    public void GetoldsessionNamesAGuest()
    {
        Assert.Equal("游客", m.getoldsession(""));
        Assert.Equal("张三", m.getoldsession("张三"));
    }

    [Fact]
    public void VisitorListIsAddedRenamedLoggedOutAndLeft()
    {
        // The list is a run of name[ip]| entries. An address already listed is not added again, so
        // the third call returns the list unchanged.
        string list = m.onlineset("游客", "", "10.0.0.1");
        list = m.onlineset("李四", list, "10.0.0.2");
        Assert.Equal("游客[10.0.0.1]|李四[10.0.0.2]|", list);
        Assert.Equal(list, m.onlineset("王五", list, "10.0.0.2"));

        list = m.onlinechange("游客", "张三", list, "10.0.0.1");
        Assert.Equal("张三[10.0.0.1]|李四[10.0.0.2]|", list);
        Assert.Equal(list + "王五[10.0.0.3]|", m.onlinechange("游客", "王五", list, "10.0.0.3"));

        list = m.onlineAbandon("张三", list, "10.0.0.1");
        Assert.Equal("游客[10.0.0.1]|李四[10.0.0.2]|", list);
        Assert.Equal("游客[10.0.0.1]|", m.onlineleave("李四", list, "10.0.0.2"));
    }
}
