/*
 * Drives the main menu as a player would, through Play.Do scripts of taps on named component
 * methods, Escape keys and waits, then checks screens, PlayerPrefs and the state read back by
 * Play.Saved. The tests cover moving between canvases and shop screens, settings, buying,
 * repairing and trading items, the rank panel, the level map, store callbacks, a cheat sequence
 * and tutorials. Each starts from Play.Fresh or Play.MenuWith and ends with Play.NoErrors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuJobTests
{
    [Fact]
    public void NavigateMapShopsAndBackToTheQuitPrompt()
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        // Opening the map must switch from FirstCanvas to SecondCanvas.
        Play.Do("tap menubutkont.secinceolanlar", "wait 2");
        Assert.True(gm.SecondCanvas.enabled);
        Assert.False(gm.FirstCanvas.enabled);

        // Opening bow from the weapons screen swaps the weapons base panel for the bow panel, and
        // one Escape goes back to it.
        Play.Do("tap GameMaster.openprop weapons", "wait 2", "tap GameMaster.openprop bow", "wait 2");
        Assert.True(gm.weaponsbow.activeInHierarchy);
        Assert.False(gm.weaponsbase.activeInHierarchy);
        Play.Do("key Escape", "wait 2");
        Assert.True(gm.weaponsbase.activeInHierarchy);
        // Two more Escapes leave the shop and the map, ending on FirstCanvas with BlackCanvas off.
        Play.Do("key Escape", "wait 2", "key Escape", "wait 2");
        Assert.True(gm.FirstCanvas.enabled);
        Assert.False(gm.BlackCanvas.enabled);

        // Escape on the first canvas raises the quit warning; declining, calling it again and
        // confirming must end in a quit request.
        Play.Do("key Escape", "wait 1");
        Assert.True(gm.warningon);
        Play.Do("tap GameMaster.emindegilim", "tap GameMaster.cikisgetir", "tap GameMaster.eminim");
        Assert.True(Engine.QuitRequested);
        // Reset here because QuitRequested is static and later tests in the same run would still
        // see it.
        Engine.QuitRequested = false;
        Play.NoErrors();
    }

    [Fact]
    public void EveryShopScreenOpens()
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        Play.Do("tap menubutkont.secinceolanlar", "wait 2");
        // Each of the fifteen screens must become the active scr entry at currentscr, Escape must
        // return to the menu after it, and after the last one currentscr must be 1.
        foreach (string screen in new[] { "armor", "head", "arms", "chest", "hands", "feet", "horse", "weapons", "bow", "lance", "sides", "support", "advance", "belts", "life" })
        {
            Play.Do("tap GameMaster.openprop " + screen, "wait 2");
            Assert.True(gm.scr[gm.currentscr].activeInHierarchy, screen);
            Play.Do("key Escape", "wait 2");
        }
        Assert.Equal(1, gm.currentscr);
        Play.Do("tap GameMaster.openMarket");
        // The market is checked through the state name its Animator was sent to.
        Assert.Equal("marketAppear", gm.marketOBJ.GetComponent<Animator>().state);
        Play.NoErrors();
    }

    [Fact]
    public void SettingsAreKept()
    {
        Play.Fresh();
        // The number after each tap is passed to the settings method; setsound 1 stores 1 and sets
        // the volume to 0, while setsound 2 brings it back to 1.
        Play.Do("tap GameMaster.settingcagir", "tap UI_MenuSettings.setgraphs 3", "tap UI_MenuSettings.setsound 1",
            "tap UI_MenuSettings.setctrllr 3", "tap UI_MenuSettings.bltpos 2");
        Assert.Equal(3, PlayerPrefs.GetInt("glevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(3, PlayerPrefs.GetInt("ctrllr"));
        Assert.Equal(2, PlayerPrefs.GetInt("blt"));
        Play.Do("tap UI_MenuSettings.setsound 2");
        Assert.Equal(1f, AudioListener.volume);
        Play.NoErrors();
    }

    [Fact]
    public void BuyTwoPiecesOfArmour()
    {
        // Starts with 10 toplamganimet and 0 silver, as the gold checks below read the two
        // numbers.
        Play.MenuWith(10, 0);
        // buyhead 1 on the head screen and buyhead 9 on the chest screen are each confirmed with
        // popscr.sayyes; saved armr entries 0 and 2 show both pieces were bought.
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap GameMaster.openprop head", "wait 2",
            "tap UI_Armor_HeadReg.buyhead 1", "wait 1", "tap popscr.sayyes", "wait 1", "key Escape", "wait 2",
            "tap GameMaster.openprop chest", "wait 2",
            "tap UI_Armor_HeadReg.buyhead 9", "wait 1", "tap popscr.sayyes", "wait 1");
        GameMaster saved = Play.Saved();
        Assert.Equal(1, saved.armr[0]);
        Assert.Equal(1, saved.armr[2]);
        // The price is not pinned, so only some spending from the starting 10 is required.
        Assert.True(saved.toplamganimet < 10);
        Play.NoErrors();
    }

    [Fact]
    public void TooLittleGoldOffersTheMarketAndSpendsNothing()
    {
        // One gold is below the head piece's price, so the buy shows the not-enough-gold text.
        Play.MenuWith(1, 0);
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap GameMaster.openprop head", "wait 2",
            "tap UI_Armor_HeadReg.buyhead 1", "wait 1");
        Assert.Contains(Program.ScreenTexts(), t => t.StartsWith("imglitxt: Not enough gold"));
        // popscr list 3 is the market offer; saying yes to it must leave the gold at 1 and armr[0]
        // at 0.
        Assert.Equal(3, Play.The<popscr>().liste);
        Play.Do("tap popscr.sayyes", "wait 1");
        GameMaster saved = Play.Saved();
        Assert.Equal(1, saved.toplamganimet);
        Assert.Equal(0, saved.armr[0]);
        Play.NoErrors();
    }

    [Fact]
    public void BuyEquipAndRepairWeapons()
    {
        GameMaster gm = Play.MenuWith(100, 500);
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap GameMaster.openprop bow", "wait 2",
            "tap UI_Weapon_BowReg.buttonoperator 1", "wait 1", "tap popscr.sayyes", "wait 2");
        Assert.Equal(300, gm.wpns[1]);
        Assert.Equal(1, gm.wpns[0]);
        // wpns[1] is lowered from 300 to 120, and the silver check expects the repair to cost 180,
        // the same as that gap: 500 - 180 = 320.
        gm.wpns[1] = 120;
        Play.Do("tap UI_Weapon_BowReg.repairit 1", "wait 1", "tap popscr.sayyes", "wait 2");
        Assert.Equal(300, gm.wpns[1]);
        Assert.Equal(500 - 180, gm.silver);
        // The lance and sides buys are confirmed the same way; the saved wpns entries 7 and 10
        // must each end at 20.
        Play.Do("key Escape", "wait 2", "tap GameMaster.openprop lance", "wait 2",
            "tap UI_Weapon_Lance_Reg.buttonoperator 0", "wait 1", "tap popscr.sayyes", "wait 2");
        Play.Do("key Escape", "wait 2", "tap GameMaster.openprop sides", "wait 2",
            "tap UI_Weapon_Sides_Reg.buttonoperator 0", "wait 1", "tap popscr.sayyes", "wait 2");
        GameMaster saved = Play.Saved();
        Assert.Equal(20, saved.wpns[7]);
        Assert.Equal(20, saved.wpns[10]);
        Play.NoErrors();
    }

    [Fact]
    public void BuyABeltAndALifeBook()
    {
        Play.MenuWith(20, 0);
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap GameMaster.openprop belts", "wait 2",
            "tap UI_Advance_Belt.buybelt 37", "wait 1", "tap popscr.sayyes", "wait 2", "key Escape", "wait 2",
            "tap GameMaster.openprop life", "wait 2", "tap UI_Advance_Life.buylifebook 40", "wait 1", "tap popscr.sayyes", "wait 2");
        GameMaster saved = Play.Saved();
        // The expected gold, 20 - 3 - 5 = 12, covers both buys; the book must also set life[0] and
        // raise canmax to 70.
        Assert.Equal(1, saved.extras[0]);
        Assert.True(saved.life[0]);
        Assert.Equal(70, saved.canmax);
        Assert.Equal(20 - 3 - 5, saved.toplamganimet);
        Play.NoErrors();
    }

    [Fact]
    public void SuppliesGoIntoTheBeltAndTreasuresAreTraded()
    {
        GameMaster gm = Play.MenuWith(0, 200);
        // Two of treasure 4 are given so that one can be sold and one left.
        gm.trsr[4] = 2;
        // buyone 0 and buyone 4 add supplies, fillslot 0 with slotfillerbutton 0 puts supply 0
        // into the belt, and sellit 4 sells one treasure 4 before the panel closes.
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap GameMaster.openprop support", "wait 2",
            "tap UI_Support_Reg.buyone 0", "tap UI_Support_Reg.buyone 4",
            "tap UI_Support_Reg.fillslot 0", "wait 1", "tap popscr.slotfillerbutton 0", "wait 1",
            "tap UI_Support_Reg.treasureseller", "wait 1", "tap UI_TreasuresPanel.sellit 4", "wait 1", "tap popscr.deactivatepanel", "wait 1");
        GameMaster saved = Play.Saved();
        Assert.Equal(0, saved.belt[0]);
        Assert.Equal(0, saved.sup[0]);
        Assert.Equal(1, saved.sup[4]);
        Assert.Equal(1, saved.trsr[4]);
        // 200 - 100 - 30 + 25 = 95: the two purchases cost 130 in all and the sold treasure brings
        // 25.
        Assert.Equal(200 - 100 - 30 + 25, saved.silver);
        Play.NoErrors();
    }

    [Fact]
    public void RankPanelPaysAchievementsMedalsDomainsAndOpensAChest()
    {
        // Gives one value in ananinki[5], 5 medals, one domain in trsr[22] and one extras[1] so
        // each pay button and the chest have something to use.
        GameMaster gm = Play.MenuWith(0, 0);
        gm.ananinki[5] = 2;
        gm.medal = 5;
        gm.trsr[22] = 1;
        gm.extras[1] = 1;
        Play.Do("tap popscr.rankactivate", "wait 1", "tap UI_Rank_Reg.achievepay 3", "tap UI_Rank_Reg.medalpay 2",
            "tap UI_Rank_Reg.deedpay", "tap UI_Rank_Reg.chestsummon", "wait 3");
        // The chest opener must be gone after closethis and a wait, before the save is read.
        Play.Do("tap chestopener.closethis", "wait 3");
        Assert.Null(Play.Named("ChestOpener(Clone)"));
        GameMaster saved = Play.Saved();
        Assert.Equal(1, saved.extras[3]);
        Assert.Equal(150 + 125, saved.silver);
        Assert.Equal(2, saved.medal);
        Assert.Equal(5, saved.toplamganimet);
        Assert.Equal(0, saved.extras[1]);
        Assert.Equal(3, saved.trsr.Sum());
        Play.NoErrors();
    }

    [Fact]
    public void TheLevelMapReplaysBuysAndStartsLevels()
    {
        GameMaster gm = Play.MenuWith(600, 0);
        // ananinki 0 to 6 are set to 2 and ananinki[7] to 0, with maxlevel 4; the save is then
        // reloaded by opening the giris scene.
        for (int i = 0; i <= 7; i++) gm.ananinki[i] = i < 7 ? 2 : 0;
        gm.maxlevel = 4;
        gm.Save();
        Play.Open("giris");
        // Map entry AC (0) raises popscr list 1 and yes starts level 0; AC (3) below raises list
        // 2, whose yes costs 5 gold, lifts maxlevel to 6 and starts level 6.
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap CoupleControl.pressbutA in AC (0)", "wait 1");
        Assert.Equal(1, Play.The<popscr>().liste);
        Play.Do("tap popscr.sayyes", "wait 1");
        Assert.Equal(0, Play.The<oyunkontrol>().cl);

        Play.Saved();
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap CoupleControl.pressbutA in AC (3)", "wait 1");
        Assert.Equal(2, Play.The<popscr>().liste);
        Play.Do("tap popscr.sayyes", "wait 1");
        Assert.Equal(6, Play.The<oyunkontrol>().cl);
        GameMaster saved = Play.Saved();
        Assert.Equal(6, saved.maxlevel);
        Assert.Equal(600 - 5, saved.toplamganimet);

        // ListControl.oyna must start level 6, the maxlevel just bought.
        Play.Do("tap menubutkont.secinceolanlar", "wait 2", "tap ListControl.oyna", "wait 1");
        Assert.Equal(6, Play.The<oyunkontrol>().cl);
        Play.NoErrors();
    }

    [Fact]
    public void StoreCallbacksAndTheFailedPurchaseNotice()
    {
        Play.Fresh();
        // The saved gold must be 180 = 20 + 60 + 100 from the three award callbacks, and the
        // failure callback must put its news text on screen.
        Play.Do("tap GameMaster.award20Gold", "tap GameMaster.award60Gold", "tap GameMaster.award100Gold", "tap GameMaster.displayFailMessage", "wait 1");
        Assert.Contains("News: Purchase Failed", Program.ScreenTexts());
        Assert.Equal(180, Play.Saved().toplamganimet);
        Play.NoErrors();
    }

    [Fact]
    public void TheCheatSequenceGivesGoldAndSilver()
    {
        Play.Fresh();
        // After the taps 1, 1, 1, -1, -1, 1 both gold and silver must read 100.
        foreach (int v in new[] { 1, 1, 1, -1, -1, 1 }) Play.Do("tap GameMaster.cheatControl " + v);
        GameMaster saved = Play.Saved();
        Assert.Equal(100, saved.toplamganimet);
        Assert.Equal(100, saved.silver);
        Play.NoErrors();
    }

    [Fact]
    public void TutorialsPageThroughTheirCards()
    {
        Play.Fresh();
        // After these taps the first cards (hold1, baslik) must be hidden, get1 shown and
        // hominki[7] set.
        Play.Do("tap tutorial_dukkan.dukkantutorator", "tap Tutorial_Hikaye.hikayetutdegistir", "tap tutorial_slider.getir", "wait 1");
        Assert.True(Play.The<GameMaster>().hominki[7]);
        Assert.False(Play.The<tutorial_dukkan>().hold1.activeInHierarchy);
        Assert.False(Play.The<Tutorial_Hikaye>().hold1.activeInHierarchy);
        Assert.False(Play.The<tutorial_slider>().baslik.activeInHierarchy);
        Assert.True(Play.The<tutorial_slider>().get1.activeInHierarchy);
        Play.NoErrors();
    }
}
