/*
 * Saves gold and medals from one menu, then reopens the menu scene and expects a new GameMaster
 * instance to load the same gold and show the saved medal count.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void ProgressSavedByTheMenuIsLoadedByTheNextOne()
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        gm.toplamganimet = 77;
        gm.medal = 3;
        gm.Save();

        Play.Open("giris");
        GameMaster next = Play.The<GameMaster>();
        Assert.NotSame(gm, next);
        Assert.Equal(77, next.toplamganimet);
        Assert.Equal("MEDALS:\n3", next.frontpage_medal.text);
        Play.NoErrors();
    }
}
