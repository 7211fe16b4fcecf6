/*
 * Two tests drive the game through Play. One checks the menu's rank text, then writes a save the
 * game cannot read and expects it kept as a backup. The other starts a run and checks level zero
 * and the player.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheMenuShowsItsRank()
    {
        Play.Fresh();
        Engine.Run(3f);
        Assert.Contains("Rank: RANK:\nAPPRENTICE RAIDER", Program.ScreenTexts());

        byte[] unreadable = { 1, 2, 3 };
        File.WriteAllBytes(Application.persistentDataPath + "/data01.dat", unreadable);
        // Reopening the menu loads the save again, and the test expects the bytes copied unchanged
        // to data01.bak.
        Play.Open("giris");
        Assert.Equal(unreadable, File.ReadAllBytes(Application.persistentDataPath + "/data01.bak"));
        Play.NoErrors();
    }

    [Fact]
    public void ARunPlacesLevelZeroAndItsPlayer()
    {
        Play.Fresh();
        Play.The<GameMaster>().startscene();
        Engine.Run(3f);
        Assert.Equal("egzersiz", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.NotNull(Play.The<level00>());
        Assert.Equal(160, Play.The<oyunkontrol>().skorkiyas);
        Assert.Equal(50f, Play.The<PlayerControl>().can);
        Play.NoErrors();
    }
}
