/*
 * Checks how DataInstance loads tab-separated table text into rows keyed by Id. The first test
 * loads the shipped server list and shows that its port field comes from the GAME_SERVER_PORT
 * setting. The second loads inline text to show how row order, comment lines, blank lines and
 * repeated ids are handled.
 */
using System;
using Shark;
using Xunit;

/// <summary>
/// Tests in one xUnit collection never run in parallel, which these tests need because they share
/// the static game and engine state.
/// </summary>
[Collection("engine")]
public class DataInstanceTests
{
    [Fact]
    public void ShippedServerListPointsAtThisMachineAndThePortSetting()
    {
        var table = new DataInstance<Tab_fwqlist>();
        // The setting is read during Load, so it must be set before that call; clearing it
        // afterwards does not change rows that are already loaded, as the asserts below show.
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", "7345");
        try
        {
            table.Load(DataProvider.ReadTableText("Tab_fwqlist"));
        }
        finally
        {
            // Cleared in finally so that later tests never see the port, even if Load throws.
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
        }
        Tab_fwqlist row = table.GetDataById(1);
        Assert.Equal("127.0.0.1", row.Ip);
        Assert.Equal(7345, row.Port);
        // An id that is not in the table gives null instead of throwing.
        Assert.Null(table.GetDataById(999999));
    }

    [Fact]
    public void LoadKeepsFileOrderSkipsCommentsAndLetsALaterRowReplaceAnEarlierOne()
    {
        var table = new DataInstance<Tab_fwqlist>();
        // The first line names the columns. A data row may end in "\r\n", and "#" lines and empty
        // lines are skipped.
        table.Load("Id\tBgIcon\tIp\tPort\tServerName\tServerStartTime\tWorldId\n" +
                   "5\t\t127.0.0.1\t${NO_SUCH_SETTING:-7100}\tfive\t0\t1\r\n" +
                   "# a comment\n\n" +
                   "2\t\t127.0.0.1\t7101\ttwo\t0\t1\n" +
                   "5\t\t127.0.0.1\t7102\tfive again\t0\t2\n");
        // Id 5 keeps its first position although a later row replaced it, so the order is 5, 2 and
        // there are two rows, not three.
        Assert.Equal(new[] { 5, 2 }, table.ListData.ConvertAll(r => r.Id));
        Assert.Equal("five again", table.GetDataById(5).ServerName);
        Assert.Equal(7102, table.GetDataById(5).Port);
        Assert.Equal(2, table.GetData().Count);
        // Loading null keeps the rows already loaded.
        table.Load(null);
        Assert.Equal(2, table.GetData().Count);
    }
}
