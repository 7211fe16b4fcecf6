/*
 * Checks single behaviours: the day stored when the program restarts, a panel fading back from
 * black, level 50's starting ground, chests kept after a lost run, and a tutorial flag in a fresh
 * save.
 */
using UnityEngine;
using Xunit;

public class SlipTests
{
    [Fact]
    public void TheStoredDayLeavesTheFortyMedalAchievementUnclaimed()
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        gm.medal = 40;
        gm.Save();
        // Restart clears ct.appon, so the menu asks the time server and stores today's value in
        // extras[18].
        Play.Restart();
        Engine.Run(3f);
        Assert.Equal(int.Parse(TimeServer.Today()), Play.The<GameMaster>().extras[18]);

        Play.The<popscr>().RankPanel.SetActive(true);
        Engine.Run(1f);
        UI_Rank_Reg rank = Play.The<UI_Rank_Reg>();
        // With 40 medals the achievement button 14 is expected to be usable while extras[17] stays
        // 0.
        Assert.True(rank.AchBut[14].interactable);
        Assert.Equal(0, Play.The<GameMaster>().extras[17]);
        Play.NoErrors();
    }

    [Fact]
    public void PanelAssignFadesBackFromBlack()
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        gm.openprop("armor");
        Engine.Run(2f);
        gm.panelassign(gm.armorhead);
        Engine.Run(2f);
        Assert.True(gm.armorhead.activeInHierarchy);
        Assert.False(gm.BlackCanvas.enabled);
        Play.NoErrors();
    }

    [Fact]
    public void LevelFiftyPlacesItsStartingGround()
    {
        Play.Run(50);
        Assert.NotNull(Play.Named("Baslangic_terra(Clone)"));
        Play.NoErrors();
    }

    [Fact]
    public void ChestsOfALostRunAreKept()
    {
        Play.Run(1);
        oyunkontrol game = Play.The<oyunkontrol>();
        int chests = game.extras[1];
        game.bolumdetoplanan = 2;
        game.OyunLose();
        // Twenty seconds let the loss finish before the menu reloads, and the save then holds 2
        // more chests, the bolumdetoplanan set here.
        Engine.Run(20f);
        Play.Open("giris");
        Assert.Equal(chests + 2, Play.The<GameMaster>().extras[1]);
        Play.NoErrors();
    }

    [Fact]
    public void MenuTutorialsMarkTheMenusSave()
    {
        Play.Fresh();
        Assert.True(Play.The<GameMaster>().hominki[7]);
        Play.NoErrors();
    }
}
