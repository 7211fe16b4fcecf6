/*
 * Checks the daily domain payment made on the menu. A save holding domains in trsr[22], 5 silver
 * and an old paid day in extras[18] is reloaded, then silver, the stored day and the screen texts
 * are read. A second restart on the same day, or a run under Play.ClockStops, must leave silver
 * and the stored day alone.
 */
using UnityEngine;
using Xunit;

public class DailyIncomeTests
{
    static GameMaster MenuWithDomains(int domains, int lastDay)
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        gm.trsr[22] = domains;
        gm.silver = 5;
        gm.extras[18] = lastDay;
        gm.Save();
        Play.Restart();
        Engine.Run(3f);
        return Play.The<GameMaster>();
    }

    [Fact]
    public void DomainsPayOnceADay()
    {
        GameMaster gm = MenuWithDomains(3, 20000101);
        // The 5 starting silver plus 30 paid for the 3 domains gives 35.
        Assert.Equal(35, gm.silver);
        Assert.Equal(int.Parse(TimeServer.Today()), gm.extras[18]);
        Assert.Contains(Program.ScreenTexts(), t => t.StartsWith("incometext"));

        Play.Restart();
        Engine.Run(3f);
        Assert.Equal(35, Play.The<GameMaster>().silver);
        Play.NoErrors();
    }

    [Fact]
    public void NoAnswerPaysNothing()
    {
        Play.ClockStops();
        try
        {
            GameMaster gm = MenuWithDomains(3, 20000101);
            Assert.Equal(5, gm.silver);
            Assert.Equal(20000101, gm.extras[18]);
            Play.NoErrors();
        }
        finally { Play.ClockStarts(); }
    }
}
