/*
 * Opens story chapters from a fresh menu and reads the text they show, in the default culture and
 * in tr-TR.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StoryTests
{
    /// <summary>
    /// Opens the chapter through hikayebas, gives it a second, and expects hominki for that chapter
    /// to be set.
    /// </summary>
    static textcontrollerex OpenChapter(int ch)
    {
        Play.Fresh();
        GameMaster gm = Play.The<GameMaster>();
        gm.hikayebas(ch);
        Engine.Run(1f);
        Assert.True(gm.hominki[ch]);
        return Play.The<textcontrollerex>();
    }

    [Fact]
    public void AChapterShowsItsTextAndPagingToTheEndClosesIt()
    {
        textcontrollerex reader = OpenChapter(3);
        Assert.Equal(Play.The<GameMaster>().bolumismial(3), reader.text01.text);

        // Chapter 3 reaches its end in a single forward page, and going back shows the title again
        // before the reader closes within 2 s.
        reader.ileribut();
        Assert.True(reader.endreached);
        reader.geribut();
        Assert.Equal(Play.The<GameMaster>().bolumismial(3), reader.text01.text);
        Engine.Run(2f);
        Assert.Null(Play.Named("Hikaye(Clone)"));
        Play.NoErrors();
    }

    [Fact]
    public void TheTurkishMenuReadsTheTurkishDocument()
    {
        CultureInfo before = CultureInfo.CurrentCulture;
        // Set before Fresh and restored in finally, so later tests run in the previous culture.
        // Fresh sets ct.eng to true, so the false checked below has to come from the menu reading
        // this culture.
        CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
        try
        {
            textcontrollerex reader = OpenChapter(0);
            Assert.False(ct.eng);
            Assert.Equal("Haydut Avı", reader.text01.text);
            Play.NoErrors();
        }
        finally { CultureInfo.CurrentCulture = before; }
    }
}
