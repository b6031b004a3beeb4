/*
 * Tests myupimg. Its size and type checks run directly. Its file helpers take virtual paths, so
 * they run through Host inside a hosted ASP.NET application, and their effects are checked on the
 * physical folder.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using worm;
using Xunit;

public class MyupimgTests
{
    [Fact]
    public void BiliKeepsTheAspectRatio()
    {
        var wide = new myupimg();
        // A fresh instance scales the longer side to 100 and keeps the ratio, so 400x200 gives
        // 100x50.
        wide.bili(400, 200);
        Assert.Equal(new[] { 100, 50 }, new[] { wide._tWidth, wide._tHeight });
        var tall = new myupimg();
        tall.bili(200, 400);
        Assert.Equal(new[] { 50, 100 }, new[] { tall._tWidth, tall._tHeight });
    }

    [Fact]
    public void IsUploadMatchesTheTypesWhateverTheCase()
    {
        var up = new myupimg();
        Assert.True(up.IsUpload(".JPG"));
        Assert.True(up.IsUpload("gif"));
        Assert.False(up.IsUpload(".png"));
    }

    // Calls myupimg inside a request of an ASP.NET application whose folder is tests/.
    public class Host : MarshalByRefObject
    {
        public string Call(string method, params string[] args)
        {
            // The worker request gives myupimg's code a current HttpContext inside this
            // application.
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", new StringWriter()));
            // Looks the public method up by name and passes the strings as its arguments; a void
            // method returns null.
            return typeof(myupimg).GetMethod(method).Invoke(new myupimg(), args)?.ToString();
        }
    }

    [Fact]
    public void FileHelpersWorkByVirtualPath()
    {
        // The application folder is the parent of the test output folder.
        string app = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
        Func<string, string> Physical = path => Path.Combine(app, path);
        var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", app);
        Assert.Equal(Physical("files"), host.Call("opath", "/files").TrimEnd('/'));

        host.Call("CreateFile", "/files/a/b.txt");
        Assert.True(File.Exists(Physical("files/a/b.txt")));
        host.Call("ReWriteReadinnerText", "/files/a/b.txt", "甲");
        // The second write adds to the first, so the file reads "甲乙".
        host.Call("ReWriteReadinnerText", "/files/a/b.txt", "乙");
        Assert.Equal("甲乙", host.Call("ReaderFileData", "/files/a/b.txt"));
        host.Call("DeleteFile", "/files/a/b.txt");
        Assert.False(File.Exists(Physical("files/a/b.txt")));

        host.Call("CreateFolder", "/files/c/d");
        host.Call("DeleParentFolder", "/files/c");
        Assert.True(Directory.Exists(Physical("files/c/d")));
        host.Call("DeleParentFolder", "/files/c/d");
        Assert.False(Directory.Exists(Physical("files/c/d")));
        host.Call("DeleteChildFolder", "/files");
        Assert.False(Directory.Exists(Physical("files")));
    }
}
