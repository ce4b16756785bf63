using System;
using System.IO;
using BriviDex;
using Xunit;

public class LogHelperTests
{
    [Fact]
    public void SaveLog_appends_lines_to_the_dated_file_under_log()
    {
        string name = "t" + Guid.NewGuid().ToString("N");
        var log = new LogHelper(name);
        log.SaveLog("first");
        log.SaveLog("second");
        // the folder as the code forms it (the test host's base directory has no trailing slash)
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "log", name + DateTime.Today.ToString("yyyy-MM-dd") + ".log");
        Assert.Equal("first\r\nsecond\r\n", File.ReadAllText(file));
    }
}
