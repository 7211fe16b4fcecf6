/*
 * Checks single unit kinds on a running level. Send finds the level script by reflection and
 * spawns one of its own prefabs 60 units down the road. Arrow fires one player arrow. Hit delivers
 * a trigger contact and lets 0.1 s pass. The tests then assert score, kill counters and whether
 * objects were destroyed.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class UnitTests
{
    /// <summary>Sends one of the level's own units of this kind down the road, as its waves do.</summary>
    static GameObject Send<T>() where T : Component
    {
        GameObject level = GameObject.FindWithTag("Level");
        // Takes the first component whose type name starts with "level" in any case, and throws if
        // there is none.
        Component script = Engine.ComponentsOf(level).First(c => c.GetType().Name.ToLower().StartsWith("level"));
        // Scans every public field of type GameObject[] and flattens them. The first prefab
        // carrying T is used, and the call throws if none does.
        GameObject prefab = script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject[]))
            .SelectMany(f => (GameObject[])f.GetValue(script)).First(g => g.GetComponent<T>() != null);
        // Spawned at x 2, z 60, and 0.1 s lets the unit start before the test uses it.
        GameObject unit = Object.Instantiate(prefab, new Vector3(2f, 0f, 60f), Quaternion.identity);
        Engine.Run(0.1f);
        return unit;
    }

    /// <summary>The rider shoots once; the arrow is handed back to hit something.</summary>
    static GameObject Arrow()
    {
        Play.Do("fire down", "wait 0.1", "fire up");
        // The last active Ok(Clone) in scene order is taken as the arrow just fired.
        GameObject arrow = Engine.SceneObjects().Last(g => g.name == "Ok(Clone)" && g.activeInHierarchy);
        Play.Do("wait 0.6");
        return arrow;
    }

    static void Hit(GameObject unit, GameObject by)
    {
        Engine.TriggerEnter(unit, by);
        Engine.Run(0.1f);
    }

    [Fact]
    public void ArchersShootOnTheirTimerAndFallToOneArrow()
    {
        oyunkontrol game = Play.Run(1);
        GameObject archer = Send<OkcuTek>();
        // Counts enemy arrows before and after one second to show the archer fired on its own
        // timer.
        int shots = Engine.SceneObjects().Count(g => g.name == "DusmanOku(Clone)");
        Engine.Run(1f);
        Assert.True(Engine.SceneObjects().Count(g => g.name == "DusmanOku(Clone)") > shots);
        int score = game.sukor;
        GameObject arrow = Arrow();
        Hit(archer, arrow);
        // A destroyed Unity object converts to false, so this checks the arrow was consumed by the
        // hit.
        Assert.False(arrow);
        // One archer adds 20 to sukor and 1 to kiaokcu.
        Assert.Equal(score + 20, game.sukor);
        Assert.Equal(1, game.kiaokcu);
        Play.NoErrors();
    }

    [Fact]
    public void ArchersKilledBeforeTheirShotLooseNoArrow()
    {
        Play.Run(2, gm => { gm.wpns[7] = 20; gm.wpns[13] = 7; });
        GameObject lance = Play.Named("Mizrak");
        // Each unit is touched by the lance right after Send's 0.1 s, and 1.5 s later no enemy
        // arrow may exist.
        foreach (System.Func<GameObject> send in new System.Func<GameObject>[] { Send<OkcuTek>, Send<OkcuSiperli>, Send<okcu_caprazci>, Send<dusmansipahi> })
            Engine.TriggerEnter(send(), lance);
        Engine.Run(1.5f);
        Assert.DoesNotContain(Engine.SceneObjects(), g => g.name == "DusmanOku(Clone)");
        Play.NoErrors();
    }

    [Fact]
    public void AKnightKilledWhileSidesteppingStops()
    {
        Play.Run(2);
        GameObject knight = Send<SovalyeKosan>();
        // The foot soldier's contact sets the knight sidestepping before the rider hits it.
        Engine.TriggerEnter(knight, Send<PiyadeSabit>());
        Hit(knight, GameObject.FindWithTag("oyuncu"));
        Engine.Run(0.5f);
        // Half a second after the hit, the knight's z velocity must equal ct.dur.
        Assert.Equal(ct.dur, knight.GetComponent<Rigidbody>().velocity.z);
        Play.NoErrors();
    }

    [Fact]
    public void FootSoldiersFallToTheLanceWhichWearsOut()
    {
        oyunkontrol game = Play.Run(1, gm => { gm.wpns[7] = 20; gm.wpns[13] = 7; });
        GameObject lance = Play.Named("Mizrak");
        Assert.NotNull(lance);
        Hit(Send<PiyadeKosan>(), lance);
        Assert.Equal(1, game.kiamiz);
        // One foot soldier kill uses one point of wpns[7], taking it from 20 to 19.
        Assert.Equal(19, game.wpns[7]);
        Play.NoErrors();
    }

    [Fact]
    public void RidersTakeThreeArrows()
    {
        oyunkontrol game = Play.Run(1);
        GameObject rider = Send<SuvariModuler>();
        Hit(rider, Arrow());
        Hit(rider, Arrow());
        // Two arrows leave kiaatli at 0 and the third kills the rider.
        Assert.Equal(0, game.kiaatli);
        Hit(rider, Arrow());
        Assert.Equal(1, game.kiaatli);
        Play.NoErrors();
    }

    [Fact]
    public void WolvesFallToOneArrow()
    {
        oyunkontrol game = Play.Run(1);
        int score = game.sukor;
        Hit(Send<Dusman_Kurt_Sc>(), Arrow());
        Assert.True(game.sukor > score);
        Play.NoErrors();
    }

    [Fact]
    public void HittingAFriendlyRiderEndsTheRun()
    {
        oyunkontrol game = Play.Run(1);
        // An arrow into a friendly rider ends the run as a loss.
        Hit(Send<DostSipahiEngel>(), Arrow());
        Assert.True(game.oyunbitti);
        Assert.False(game.kazandi);
        Play.NoErrors();
    }

    [Fact]
    public void VladFallsAfterTenHitsAndTheWinZoneComes()
    {
        oyunkontrol game = Play.Run(46);
        GameObject vlad = Play.Named("Vlad");
        // Nine arrows leave Vlad up and no WinZone. The tenth spawns it, adds at least 1000 to
        // sukor and counts one kiaatli.
        for (int i = 0; i < 9; i++) Hit(vlad, Arrow());
        Assert.Null(Play.Named("WinZone(Clone)"));
        Hit(vlad, Arrow());
        Assert.NotNull(Play.Named("WinZone(Clone)"));
        Assert.True(game.sukor >= 1000);
        Assert.Equal(1, game.kiaatli);
        Play.NoErrors();
    }

    [Fact]
    public void CatchersStopArrowsAndUnitsThatLeaveTheRoadEscape()
    {
        oyunkontrol game = Play.Run(1);
        GameObject arrow = Arrow();
        Hit(Send<oktutucu>(), arrow);
        Assert.False(arrow);

        GameObject foot = Send<PiyadeSabit>();
        // Leaving the Bounds trigger destroys the unit and counts it as escaped.
        Engine.TriggerExit(Play.Named("Bounds"), foot);
        Engine.Run(0.1f);
        Assert.False(foot);
        // The save is written by hand here, because Play.Saved only reads what has been stored.
        game.Save();
        Assert.Equal(1, Play.Saved().topkacan);
        Play.NoErrors();
    }
}
