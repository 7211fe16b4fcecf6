/*
 * Plays levels to their end. Each numbered level, and the arena trial spawned in place of level
 * 1's own content, must run until a WinZone clone appears, with some waves sent, the game not over
 * and no errors logged. A last test calls the sancak formation methods directly with blank objects
 * and checks the wait each returns and where the new root objects stand.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// The theory runs once for each level number from 0 through 50.
    /// </summary>
    public static IEnumerable<object[]> Levels => Enumerable.Range(0, 51).Select(n => new object[] { n });

    /// <summary>
    /// Counts only spawned copies, named with Unity's "(Clone)" suffix, that carry an enemystats or
    /// engelstats component.
    /// </summary>
    static bool Sent(GameObject g) => g.name.EndsWith("(Clone)") && (g.GetComponent<enemystats>() != null || g.GetComponent<engelstats>() != null);

    /// <summary>Lets the level run until its win zone comes, counting what its waves sent down the road.</summary>
    static void PlaysToItsWinZone(oyunkontrol game)
    {
        Assert.True(game.skorkiyas > 0);
        int sent = 0;
        GameObject winzone = null;
        GameObject vlad = Play.Named("Vlad");
        if (vlad != null) Play.Do("fire down");
        // Runs in one-second steps for at most 400 simulated seconds and stops as soon as a
        // WinZone clone exists.
        for (int t = 0; t < 400 && winzone == null; t++)
        {
            Engine.Run(1f);
            // Keeps the largest count seen active in any one step, since sent objects can be gone
            // again before the win zone comes.
            sent = System.Math.Max(sent, Engine.SceneObjects().Count(g => g.activeInHierarchy && Sent(g)));
            GameObject arrow = Play.Named("Ok(Clone)");
            // In every step where an Ok clone exists, it is fed to Vlad as a trigger hit.
            if (vlad != null && arrow != null) Engine.TriggerEnter(vlad, arrow);
            winzone = Play.Named("WinZone(Clone)");
        }
        Assert.NotNull(winzone);
        Assert.True(sent > 0);
        Assert.False(game.oyunbitti);
        Play.NoErrors();
    }

    [Theory, MemberData(nameof(Levels))]
    public void TheLevelPlaysToItsWinZone(int n)
    {
        oyunkontrol game = Play.Run(n);
        // The Level-tagged object must carry the script that Scenes.LevelScript gives for this
        // number.
        Assert.Contains(Engine.ComponentsOf(GameObject.FindWithTag("Level")), c => c.GetType() == Scenes.LevelScript(n));
        PlaysToItsWinZone(game);
    }

    [Fact]
    public void TheArenaTrialPlaysToItsWinZone()
    {
        oyunkontrol game = Play.Run(1);
        // Level 1's own Level object is destroyed before the arena trial is spawned from
        // game.arenatrial.
        Object.Destroy(GameObject.FindWithTag("Level"));
        Engine.Run(0.1f);
        Object.Instantiate(game.arenatrial);
        Engine.Run(0.1f);
        Assert.Equal(1000, game.skorkiyas);
        PlaysToItsWinZone(game);
    }

    [Fact]
    public void FormationsKeepTheirShapeAndWaits()
    {
        Play.Run(1);
        sancak flags = GameObject.FindWithTag("Level").GetComponent<sancak>();
        GameObject a = new GameObject("A"), b = new GameObject("B"), c = new GameObject("C");
        // Returns the positions of root objects the formation call created, found by comparing the
        // scene before and after, and passes out the wait the call returned.
        List<Vector3> Placed(System.Func<float> formation, out float wait)
        {
            var before = Engine.SceneObjects().ToHashSet();
            wait = formation();
            return Engine.SceneObjects().Where(g => !before.Contains(g) && g.transform.parent == null).Select(g => g.transform.position).ToList();
        }

        List<Vector3> v = Placed(() => flags.SB_A(1, a, b, c), out float w);
        Assert.Equal(1.5f, w);
        Assert.Equal(59f, v[4].z);
        Assert.InRange(v[0].x, -4f, 0f);
        Assert.InRange(v[3].x, 1f, 4f);
        Placed(() => flags.SB_A(2, a, b, c), out w);
        Assert.Equal(0.5f, w);

        List<Vector3> left = Placed(() => flags.SB_B_L(a, b, c), out w);
        List<Vector3> right = Placed(() => flags.SB_B_R(a, b, c), out float w2);
        Assert.Equal(1f, w);
        Assert.Equal(w, w2);
        // Mirror check: negating x in the left formation must give the right formation's
        // positions, in the same order.
        Assert.Equal(left.Select(p => (-p.x, p.z)), right.Select(p => (p.x, p.z)));
        Assert.Equal((-4f, 62f), (left[0].x, left[0].z));

        List<Vector3> lane = Placed(() => flags.SB_C(a, b), out w);
        Assert.Equal(0.3f, w);
        Assert.Equal(-4f, lane[0].x);
        // The lane's objects must already be in left-to-right order as they were created.
        Assert.Equal(lane.OrderBy(p => p.x).Select(p => p.x), lane.Select(p => p.x));
        Play.NoErrors();
    }
}
