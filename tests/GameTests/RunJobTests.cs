/*
 * Plays whole runs through the Play helper. Each test starts a level with Play.Run, which makes a
 * fresh save folder, lets the lambda edit the save, stores it, sets cl in PlayerPrefs and opens
 * the egzersiz scene. The test then advances simulated time, injects trigger contacts or player
 * commands, and checks oyunkontrol, PlayerControl and UI state. MeetEnemies is shared by the two
 * tests that end a run by damage. Each test finishes with Play.NoErrors, so any exception logged
 * during the run fails it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunJobTests
{
    /// <summary>
    /// Looked up by tag on every access, so it always refers to the rider of the scene loaded at
    /// that moment.
    /// </summary>
    static GameObject Player => GameObject.FindWithTag("oyuncu");

    /// <summary>Up to this many of the road's enemies (not friends or monks) run into the rider, until the run is lost.</summary>
    static void MeetEnemies(oyunkontrol game, int most)
    {
        // The loop stops as soon as oyunbitti is set, so most is only an upper bound. If the run
        // is still going after that many contacts, the helper returns and leaves the check to the
        // caller.
        for (int i = 0; i < most && !game.oyunbitti; i++)
        {
            // Arrival steps the engine in 0.1 s slices for up to 60 s and throws if no matching
            // enemy turns up.
            enemystats enemy = Play.Arrival<enemystats>(e => e.CompareTag("dusman") && e.GetComponent<DostSipahiEngel>() == null && e.GetComponent<KesisWalker>() == null);
            Engine.TriggerEnter(Player, enemy.gameObject);
            // Lets the contact be processed before the next search, so each pass sees the state
            // left by the previous hit.
            Engine.Run(0.1f);
        }
    }

    [Fact]
    public void ARunStartsAtTheChosenLevelWithTheSave()
    {
        // Level 3 with life[0], armr[0] and belt[0] set in the save. The assertions below expect
        // canmax 70, some armour, and belt item 1 in the first slot.
        oyunkontrol game = Play.Run(3, gm => { gm.life[0] = true; gm.armr[0] = 2; gm.belt[0] = 1; });
        Assert.Equal(3, game.cl);
        Assert.Equal(70, game.canmax);
        Assert.True(game.zirhmax > 0);
        // The level object must carry Level03, which ties the cl read from PlayerPrefs to the
        // level script that gets built.
        Assert.NotNull(GameObject.FindWithTag("Level").GetComponent<Level03>());
        UI_UtilBelt belt = Play.The<UI_UtilBelt>();
        Assert.Same(belt.imgs[1], belt.slotims[0].sprite);
        // belt[1] is left as the fresh save has it, and the second slot is still expected to show
        // imgs[6].
        Assert.Same(belt.imgs[6], belt.slotims[1].sprite);
        // No news banner at level 3, in contrast with level 0 below.
        Assert.Null(Play.Named("Haberci(Clone)"));
        Play.NoErrors();
    }

    [Fact]
    public void TheFirstLevelShowsItsNewsBannerForTenSeconds()
    {
        Play.Run(0);
        // Play.Open has already run one second, so the banner is seen at about 1 s and expected
        // gone at about 11 s.
        Assert.NotNull(Play.Named("Haberci(Clone)"));
        Engine.Run(10f);
        Assert.Null(Play.Named("Haberci(Clone)"));
        Play.NoErrors();
    }

    [Fact]
    public void RideWithTheStickAndShootWithTheFireButton()
    {
        // 26 in wpns[1] and 700 silver make the numbers traceable. Three or more shots push
        // wpns[1] below 24, and the repair sets it to 300 while silver falls by 600 to 100.
        oyunkontrol game = Play.Run(1, gm => { gm.wpns[0] = 1; gm.wpns[1] = 26; gm.silver = 700; });
        float x = Player.transform.position.x;
        // Presses the stick at (100,100) and drags it 100 px right for one second, and expects the
        // rider to move more than one unit along x.
        Play.Do("stick down 100 100", "stick drag 200 100", "wait 1");
        Assert.True(Player.transform.position.x > x + 1f);
        // Holding fire for a second must leave at least three arrows in the scene and open the
        // repair panel.
        Play.Do("stick up", "fire down", "wait 1");
        Assert.True(Engine.SceneObjects().Count(g => g.name == "Ok(Clone)") >= 3);
        Assert.True(game.wpns[1] < 24);
        Assert.True(game.repairpanel.activeInHierarchy);
        // Fire is released before the repair tap, and repairout is called with the argument
        // "true".
        Play.Do("fire up", "tap PlayerControl.repairout true", "wait 1");
        Assert.Equal(300, game.wpns[1]);
        Assert.Equal(100, game.silver);
        Play.NoErrors();
    }

    [Fact]
    public void EnemiesAndObstaclesHurtUntilTheRunIsLost()
    {
        oyunkontrol game = Play.Run(2);
        PlayerControl pc = Play.The<PlayerControl>();
        engelstats obstacle = Play.Arrival<engelstats>();
        Engine.TriggerEnter(Player, obstacle.gameObject);
        // One obstacle contact on level 2 with the default save is expected to leave can at
        // exactly 30.
        Assert.Equal(30f, pc.can);
        MeetEnemies(game, 3);
        Assert.True(game.oyunbitti);
        Assert.False(game.kazandi);
        // Six seconds let the end screen appear before its text is read through
        // Program.ScreenTexts.
        Engine.Run(6f);
        Assert.Contains(Program.ScreenTexts(), t => t.StartsWith("RaidCoFaText: RAID FAILED"));
        Play.NoErrors();
    }

    [Fact]
    public void ArmourThatArrowsDroveBelowZeroStillLetsEnemiesKill()
    {
        oyunkontrol game = Play.Run(2, gm => gm.armr[0] = 1);
        PlayerControl pc = Play.The<PlayerControl>();
        // Spawns the second enemy prefab of Level02 at z 60 on the road, so the firlaticidusman is
        // there to touch.
        Object.Instantiate(GameObject.FindWithTag("Level").GetComponent<Level02>().dusmanlar[1], new Vector3(0f, 0f, 60f), Quaternion.identity);
        Engine.TriggerEnter(Player, Play.Arrival<firlaticidusman>().gameObject);
        // The single point of armour from the save has been driven below zero, and four enemies
        // are then still expected to end the run.
        Assert.True(pc.zirh < 0f);
        MeetEnemies(game, 4);
        Assert.True(game.oyunbitti);
        Play.NoErrors();
    }

    [Fact]
    public void GemsPowerUpsAndLootArePickedUp()
    {
        oyunkontrol game = Play.Run(3);
        collectcont gem = Play.Arrival<collectcont>();
        Engine.TriggerEnter(Player, gem.gameObject);
        // Half a second for the gem pickup to count into sukor and the collect tracker.
        Engine.Run(0.5f);
        Assert.Equal(1, game.sukor);
        Assert.True(game.collecttracker.value > 0f);

        toplanabilenler power = Play.The<summoner_joy>().allcols[2].GetComponent<toplanabilenler>();
        // The power-up is taken from summoner_joy and activated by hand rather than waited for,
        // and 0.1 s lets it start before the contact.
        power.gameObject.SetActive(true);
        Engine.Run(0.1f);
        Engine.TriggerEnter(Player, power.gameObject);
        Assert.Equal(1, game.pc.oktipi);

        collectTreasure chest = Play.Arrival<collectTreasure>();
        Engine.TriggerEnter(Player, chest.gameObject);
        // One chest raises both bolumdetoplanan and kalanganimet to 1.
        Assert.Equal(1, game.bolumdetoplanan);
        Assert.Equal(1, game.kalanganimet);
        Play.NoErrors();
    }

    [Fact]
    public void EachBeltItemDoesItsPart()
    {
        // Items 0 to 4 fill the five belt slots, and extras[0] is set to 3.
        oyunkontrol game = Play.Run(1, gm => { gm.extras[0] = 3; gm.belt = new[] { 0, 1, 2, 3, 4 }; });
        PlayerControl pc = Play.The<PlayerControl>();
        // Both health fields are dropped to 20 so the healing item shows as game.can above 20.
        pc.can = 20f;
        game.can = 20;
        Play.Do("tap UI_UtilBelt.utilbuttoncall 0", "tap UI_UtilBelt.utilbuttoncall 1", "tap UI_UtilBelt.utilbuttoncall 2",
            "tap UI_UtilBelt.utilbuttoncall 3", "tap UI_UtilBelt.utilbuttoncall 4", "wait 2");
        Assert.True(game.can > 20);
        Assert.Equal(0.3f, pc.AtisSikligi);
        Assert.True(pc.ghosted);
        Assert.NotNull(Play.Named("Grenade(Clone)"));
        // Every slot reads -1 after use, so each item is used up once.
        Assert.All(game.belt, b => Assert.Equal(-1, b));
        // Item 5 is put into the emptied slot by hand to check that it spawns a Horn.
        game.belt[0] = 5;
        Play.Do("tap UI_UtilBelt.utilbuttoncall 0", "wait 0.1");
        Assert.NotNull(Play.Named("Horn(Clone)"));
        Play.NoErrors();
    }

    [Fact]
    public void WinningShowsTheResultsPaysAndOpensTheNextChapter()
    {
        oyunkontrol game = Play.Run(1);
        // Score, archer kills and chests are set before the end, so the results screen shows 500,
        // ENEMIES SHOT: 4 and a chest to open.
        game.sukor = 500;
        game.kiaokcu = 4;
        game.bolumdetoplanan = 1;
        GameObject winzone = null;
        // Up to 3000 steps of 0.1 s, or 300 s of game time, waiting for the WinZone to spawn.
        for (int i = 0; i < 3000 && winzone == null; i++) { Engine.Run(0.1f); winzone = Play.Named("WinZone(Clone)"); }
        Assert.NotNull(winzone);
        Engine.TriggerEnter(Player, winzone);
        Engine.Run(8f);
        GameEndController end = Play.The<GameEndController>();
        Assert.Equal("500", end.skor.text);
        Assert.Equal(3, game.yildizkiyas);
        Assert.Equal(3, Enumerable.Range(0, 3).Count(i => end.EndFXStars.transform.GetChild(i).gameObject.activeInHierarchy));
        Assert.Equal("ENEMIES SHOT: 4", end.enshot.text);
        // Opens chest button 1 and closes the chest opener. Afterwards extras[1] is 0, trsr sums
        // to 3 and the button can't be pressed again.
        Play.Do("tap GameEndController.openbutton 1", "wait 3", "tap chestopener.closethis", "wait 3");
        Assert.False(end.chestbut1.interactable);
        Assert.Null(Play.Named("ChestOpener(Clone)"));
        Assert.Equal(0, game.extras[1]);
        Assert.Equal(3, game.trsr.Sum());
        Play.Do("tap GameEndController.storysummoner", "wait 1");
        Assert.Equal(1, ct.ch);
        Assert.NotNull(Play.Named("Hikaye(Clone)"));
        // Play.Saved reopens the menu, so these values only pass if the run wrote them to the save
        // before this point.
        GameMaster saved = Play.Saved();
        Assert.Equal(3, saved.ananinki[1]);
        Assert.Equal(0, saved.ananinki[2]);
        Assert.Equal(1, saved.medal);
        Assert.Equal(3, saved.toplamganimet);
        Assert.Equal(0, saved.extras[1]);
        Play.NoErrors();
    }

    [Fact]
    public void AfterAWinTheNextChapterPlayAgainAndMainMenuButtons()
    {
        oyunkontrol game = Play.Run(1);
        // Touching a windestroyer wins the run without driving to the WinZone.
        Engine.TriggerEnter(Player, Play.Arrival<windestroyer>().gameObject);
        Engine.Run(6f);
        // NextChapter moves to cl 2, tekrardenet replays cl 2, and anamenu returns to the menu
        // with slideron set.
        Play.Do("tap GameEndController.NextChapter", "wait 1");
        Assert.Equal(2, Play.The<oyunkontrol>().cl);
        Play.Do("tap oyunkontrol.tekrardenet", "wait 1");
        Assert.Equal(2, Play.The<oyunkontrol>().cl);
        Play.Do("tap oyunkontrol.anamenu", "wait 1");
        Assert.NotNull(Play.The<GameMaster>());
        Assert.True(Play.The<GameMaster>().slideron);
        Play.NoErrors();
    }

    [Fact]
    public void PauseSoundAndControlTuning()
    {
        oyunkontrol game = Play.Run(1);
        PlayerControl pc = Play.The<PlayerControl>();
        // Escape pauses with timeScale 0 and the durdur tap resumes at 1, while toggleSound flips
        // the listener volume between 0 and 1.
        Play.Do("key Escape");
        Assert.Equal(0f, Time.timeScale);
        Play.Do("tap oyunkontrol.durdur");
        Assert.Equal(1f, Time.timeScale);
        Play.Do("tap oyunkontrol.toggleSound");
        Assert.Equal(0f, AudioListener.volume);
        Play.Do("tap oyunkontrol.toggleSound");
        Assert.Equal(1f, AudioListener.volume);
        float speed = pc.runSpeed;
        // raiseSpeed adds exactly 1 to runSpeed, and raiseThumbArea sets the first touch area's
        // safeThumbRange to 1. lowerDampener is only tapped, without a check.
        Play.Do("tap PlayerControl.raiseSpeed", "tap PlayerControl.raiseThumbArea", "tap PlayerControl.lowerDampener");
        Assert.Equal(speed + 1, pc.runSpeed);
        Assert.Equal(1, pc.dokunekran[0].safeThumbRange);
        Play.NoErrors();
    }

    [Fact]
    public void TheFirstLevelTutorialWalksThroughItsCards()
    {
        oyunkontrol game = Play.Run(0);
        Tutorial_Oyun tutorial = Play.The<Tutorial_Oyun>();
        // Three seconds for the level 0 tutorial to switch on and show its first card.
        Engine.Run(3f);
        Assert.True(game.tutorialdemi);
        Assert.True(tutorial.Tutor_1.activeInHierarchy);
        Play.Do("tap Tutorial_Oyun.oyun_tut_but", "tap Tutorial_Oyun.oyun_tut_but", "tap Tutorial_Oyun.oyun_tut_but", "wait 1");
        Assert.True(tutorial.Tutor_4.activeInHierarchy);
        // Up to 20 rounds of 2.5 s each, or 50 s, touching gems until card 5 shows and kalanmuc
        // drops below 1.
        for (int i = 0; i < 20 && !tutorial.Tutor_5.activeInHierarchy; i++) Play.Do("wait 2.5", "touch oyuncu mucevher(Clone)");
        Assert.True(tutorial.Tutor_5.activeInHierarchy && game.kalanmuc < 1);
        // Fire is left held after these taps, so the next loop's arrows can hit the stars.
        Play.Do("tap Tutorial_Oyun.oyun_tut_but", "tap Tutorial_Oyun.oyun_tut_but", "tap Tutorial_Oyun.oyun_tut_but", "wait 3", "fire down");
        for (int i = 0; i < 20 && !tutorial.Tutor_9.activeInHierarchy; i++) Play.Do("wait 2.5", "touch ok yildiz(Clone)");
        Assert.True(tutorial.Tutor_9.activeInHierarchy && game.kalanyildiz < 1);
        // Six taps go from card 9 to card 15, and one more tap ends the tutorial and clears
        // tutorialdemi.
        for (int i = 0; i < 6; i++) Play.Do("tap Tutorial_Oyun.oyun_tut_but");
        Assert.True(tutorial.Tutor_15.activeInHierarchy);
        Play.Do("tap Tutorial_Oyun.oyun_tut_but");
        Assert.False(game.tutorialdemi);
        Play.NoErrors();
    }
}
