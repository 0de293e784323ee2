// The rules that the jobs rest on: the gauge, the joystick, the course's stages and pickups, the
// end screen's best, the ad's count and the sound setting's default.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Vector3 = UnityEngine.Vector3;

public class RuleTests : Play
{
    [Fact]
    public void Gauge_IsCappedAt3000AndThePitchIsLeftAloneAtTheCap()
    {
        Run("play");
        Run("wait 0.1");
        float pitch = Craft.audi.pitch;
        // 3400 is capped to 3000 and drained in the same frame, giving 2999.6, shown as 300 L. The
        // pitch stays as it was for that frame, and on the next frame it reads 2999.6 / 1000.
        Craft.speedRotay = 3400;
        Run("wait 0.02");
        Assert.Equal(3000 - 0.4f, Craft.speedRotay, 3);
        Assert.Equal("300 L", Craft.texSeed.text);
        Assert.Equal(pitch, Craft.audi.pitch);
        Run("wait 0.02");
        Assert.Equal(2.9996f, Craft.audi.pitch, 4);
    }

    [Fact]
    public void Joystick_IsClampedAt16TimesSpeedMove()
    {
        Run("play");
        // Half the drag, (50, −50), is clamped to 16 × 1.5 = 24 on each axis, and forward speed is
        // 50 × 1.5 = 75.
        Craft.SpeedMove = 1.5f;
        Run("drag 100 -100");
        Run("wait 0.1");
        var velocity = Craft.GetComponent<Rigidbody>().velocity;
        Assert.Equal((24f, -24f, 75f), (velocity.x, velocity.y, velocity.z));
    }

    // Rows are added one a frame while the craft is past the next row's threshold.
    static void Rows(int count)
    {
        for (int row = 0; row < count; row++)
            Engine.Frame();
    }

    [Fact]
    public void Stages_ChangeEvery360RowsAndSpeedMoveIsHeldAt2()
    {
        // The craft starts at 1.95 and far ahead, so each frame adds one row. The 360th added row
        // raises SpeedMove to 2, and the next stage leaves it there.
        Craft.SpeedMove = 1.95f;
        Ahead(150 + 12 * 800);
        Rows(359);
        Assert.Equal(1.95f, Craft.SpeedMove);
        Rows(1);
        Assert.Equal(2f, Craft.SpeedMove);
        Rows(360);
        Assert.Equal(2f, Craft.SpeedMove);
    }

    [Fact]
    public void Pickups_ComeOnEvery7thRowOnly()
    {
        // Far enough ahead that each Rows(1) adds the next row, at z 396 + 12 × row.
        Ahead(150 + 12 * 30);
        for (int row = 1; row <= 21; row++)
        {
            Rows(1);
            float z = 396 + 12 * row;
            Assert.Equal(row % 7 == 0, Pickups().Any(p => p.transform.position.z == z));
        }
    }

    [Fact]
    public void Pickups_ExpireAfter10LessSpeedMoveSecondsOrWhenInABlock()
    {
        // At SpeedMove 2 a pickup lives 8 s. Moved out of reach, it outlasts 7.9 s and is gone by
        // 8.1 s.
        Craft.SpeedMove = 2;
        Ahead(150 + 12 * 6);
        var pickup = NextPickup();
        pickup.transform.position = new Vector3(0, 10000, 0);
        Run("wait 7.9");
        Assert.True(pickup.gameObject.activeSelf);
        Run("wait 0.2");
        Assert.False(pickup.gameObject.activeSelf);

        // Seven rows on lies the next pickup row. Placed inside a block, the pickup is gone within
        // two frames.
        Ahead(12 * 7);
        pickup = NextPickup();
        pickup.transform.position = Blocks().Last().transform.position;
        Run("wait 0.04");
        Assert.False(pickup.gameObject.activeSelf);
    }

    [Fact]
    public void NewBest_OnlyWhenTheScoreIsAboveTheStoredOne()
    {
        // A score equal to the stored 5 is not a new best. The 1.6 s wait covers the whole
        // count-up.
        PlayerPrefs.SetInt("BEST", 5);
        Run("play");
        Die(5);
        Run("wait 1.6");
        Assert.False(Flag("newBest"));
        Assert.Equal("Best 5 KM", Ui.txtMaxScore.text);
        Assert.False(SoundManager.Instance.newBest.isPlaying);
    }

    [Fact]
    public void Ad_CountRestartsOnlyWhenAnAdShows()
    {
        // Death 2 reaches the count but scores 2, under 3. Death 3 scores 4 and shows an ad, which
        // restarts the count, so death 4 shows none and death 5, the second since, shows one.
        Ui.countdie = 2;
        Ui.scoredie = 3;
        Assert.Equal(new[] { false, false, true, false, true }, AdsOnDeaths(1, 2, 4, 4, 4));
    }

    [Fact]
    public void Sound_IsOnAndBestIs0WhenNothingIsStored()
    {
        // GetInt gives 0 for a missing key, so a SOUND of 1 means that building the scene stored
        // it.
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("SOUND"), PlayerPrefs.GetInt("BEST")));
        Assert.False(AudioListener.pause);
        Assert.Equal((false, true), SoundIcons);
        Assert.Equal("Best: 0 KM", Ui.txtMaxScoreShow.text);
    }
}
