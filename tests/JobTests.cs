// One test for each job the game does, played through the example's commands.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// The numbers below follow from 0.02 s frames, a starting gauge of 1000 drained 20 a second, a
/// forward speed of 50 × SpeedMove, and 100 units to the KM.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void Opening_ShowsStoredBestAndAppliesStoredSound()
    {
        // Stored before GameScene.Build, so that building the scene reads them.
        PlayerPrefs.SetInt("BEST", 7);
        PlayerPrefs.SetInt("SOUND", 0);
        GameScene.Build();
        Assert.Equal("Best: 7 KM", Ui.txtMaxScoreShow.text);
        Assert.True(AudioListener.pause);
        Assert.Equal((true, false), SoundIcons);
    }

    [Fact]
    public void Play_FliesForwardDrainsTheGaugeAndEasesTheNeedle()
    {
        Run("play");
        Run("wait 0.2");
        Assert.Equal(18, Ui.pointRotaySpeed.transform.eulerAngles.z, 2);
        Run("wait 2.8");
        // 1000 less 3 s of drain leaves 940, shown as 94 L, and the pitch is 940 / 1000.
        Assert.Equal("94 L", Craft.texSeed.text);
        Assert.Equal(50, Craft.GetComponent<Rigidbody>().velocity.z);
        // 150 units less one frame's step of 1.
        Assert.Equal(149, Craft.transform.position.z, 1);
        Assert.Equal(0.94f, Craft.audi.pitch, 2);
        Assert.Equal("Distance 1 KM", Ui.showDistinct.text);
        // 38 − 940 / 11.54 ≈ −43.5, which reads as 316.5.
        Assert.Equal(360 + 38 - Craft.speedRotay / 11.54f, Ui.pointRotaySpeed.transform.eulerAngles.z, 1);
    }

    [Fact]
    public void Steer_TheHandleSetsSidewaysAndVerticalVelocityAndTilt()
    {
        Run("play");
        Run("drag 20 -10");
        Run("wait 1");
        // Half the drag of (20, −10) becomes sideways and vertical velocity.
        Assert.Equal(new Vector3(10, -5, 50), Craft.GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(5, 10, 330), Round(Craft.transform.eulerAngles));
        // From x 120, one second at 10 a second reaches 130, less one frame's step of 0.2.
        Assert.Equal(129.8f, Craft.transform.position.x, 1);
    }

    static Vector3 Round(Vector3 v) => new Vector3(MathF.Round(v.x), MathF.Round(v.y), MathF.Round(v.z));

    [Fact]
    public void Course_StartsWith34RowsAndAddsARowEach12UnitsCentredOnTheCraft()
    {
        Assert.Equal(1000, Blocks().Length);
        Assert.Equal(34, Blocks().Select(b => b.transform.position.z).Distinct().Count());
        // Moved sideways, so the new rows must follow the craft's x.
        Craft.transform.position = new Vector3(1000, 0, 0);
        Run("play");
        Run("wait 3.7");
        // Rows beyond the starting 34 lie above z 396. Near z 184 after 3.7 s, the craft has
        // brought exactly the three rows at 408, 420 and 432.
        var rows = Blocks().Where(b => b.transform.position.z > 396).GroupBy(b => b.transform.position.z).ToList();
        Assert.Equal(new float[] { 408, 420, 432 }, rows.Select(r => r.Key).OrderBy(z => z));
        Assert.All(rows, row => Assert.Equal(30, row.Count()));
        Assert.All(rows.SelectMany(r => r), b => Assert.InRange(b.transform.position.x, 840, 1272));
    }

    [Fact]
    public void Boosts_FlyingThroughAPickupRefillsTheGauge()
    {
        Run("play");
        var pickup = NextPickup();
        // 60 units ahead is reached in about 1.2 s, inside the wait.
        pickup.transform.position = Craft.transform.position + new Vector3(0, 0, 60);
        float gauge = Craft.speedRotay;
        Run("wait 1.5");
        Assert.False(pickup.gameObject.activeSelf);
        // Plus 500 from the pickup, less 1.5 s of drain.
        Assert.Equal(gauge + 500 - 30, Craft.speedRotay, 1);
        Assert.True(SoundManager.Instance.speed.isPlaying);
        Assert.True(Gauge.GetBool("add"));

        // Placed again from the ring of 20 within its first lifetime, it lives a lifetime of its own.
        Ahead(12 * 7 * 20);
        for (int frame = 0; frame < 300 && !pickup.gameObject.activeSelf; frame++)
            Engine.Frame();
        // Moved out of reach, so only time can end it. Its lifetime at SpeedMove 1 is 9 s.
        pickup.transform.position = new Vector3(0, 10000, 0);
        Run("wait 6");
        Assert.True(pickup.gameObject.activeSelf);
    }

    [Fact]
    public void LowGauge_SetsLostUnder300()
    {
        Run("play");
        // At 0.4 a frame, the gauge is 306 after 0.2 s, then 298 after a further 0.4 s.
        Craft.speedRotay = 310;
        Run("wait 0.2");
        Assert.False(Gauge.GetBool("lost"));
        Run("wait 0.4");
        Assert.True(Gauge.GetBool("lost"));
    }

    [Fact]
    public void Crash_TouchingABlockEndsTheRun()
    {
        Run("play");
        // Steering straight down flies the craft into the blocks.
        Run("drag 0 -50");
        Run("wait 2");
        Assert.True(Craft.isDie);
        Assert.Equal(0, Craft.speedRotay);
        Assert.Equal(0, Craft.audi.pitch);
        Assert.True(SoundManager.Instance.hit.isPlaying);
        Assert.True(Craft.GetComponent<Rigidbody>().useGravity);
        Assert.NotEqual(Vector3.zero, Craft.GetComponent<Rigidbody>().angularVelocity);
        Assert.False(CameraFolow.Instance.Folow);
        Assert.True(Ui.panelReplay.activeSelf);
    }

    [Fact]
    public void EmptyGauge_EndsTheRun()
    {
        Run("play");
        // 10 empties in 25 frames, half a second.
        Craft.speedRotay = 10;
        Run("wait 1");
        Assert.True(Craft.isDie);
        Assert.True(SoundManager.Instance.enspeed.isPlaying);
        Assert.True(Ui.panelReplay.activeSelf);
    }

    [Fact]
    public void EndScreen_CountsTheScoreUpIn15StepsAndSavesANewBest()
    {
        Run("play");
        // Die sets the craft at z 1650, a score of 16.
        Die(16);
        Assert.True(Ui.panelReplay.activeSelf);
        Assert.False(Flag("play"));
        Assert.Equal(38, Ui.pointRotaySpeed.transform.eulerAngles.z, 2);
        Assert.False(Ui.btnPlay.activeSelf);
        // Best is 0 because PlayerPrefs start empty.
        Assert.Equal("Best 0 KM", Ui.txtMaxScore.text);
        // At 1.4 s the count is still short of the score. The last of the 15 steps, at 1.5 s,
        // shows 16, and only then saves the best and sets newBest.
        Run("wait 1.4");
        Assert.Equal("14", Ui.txtDelayScore.text);
        Assert.False(Flag("newBest"));
        Run("wait 0.1");
        Assert.Equal("16", Ui.txtDelayScore.text);
        Assert.Equal(16, PlayerPrefs.GetInt("BEST"));
        Assert.True(SoundManager.Instance.newBest.isPlaying);
        Assert.True(Flag("newBest"));
        Assert.Equal("16 New Best", Ui.txtMaxScore.text);
        Assert.Equal("Best: 16 KM", Ui.txtMaxScoreShow.text);
        Assert.True(Ui.btnPlay.activeSelf);
    }

    [Fact]
    public void FullScreenAd_ShowsOnADeathPastTheLimitsAndLoadsTheNext()
    {
        // With limits of 1 death and a score of 0, each death with a score of 1 shows an ad.
        Ui.countdie = 1;
        Ui.scoredie = 0;
        Assert.Equal(new[] { true, true }, AdsOnDeaths(1, 1));
    }

    [Fact]
    public void Replay_RestartsTheRunFromTheStart()
    {
        Run("play");
        // Steering first moves position, tilt and velocity away from their start, so the asserts
        // below show the reset.
        Run("drag 30 30");
        Run("wait 1");
        Die(16);
        // Two seconds outlast the 1.5 s count-up.
        Run("wait 2");
        Run("replay");
        Assert.True(Flag("play"));
        Assert.False(Flag("newBest"));
        Assert.Equal(new Vector3(120, 0, 0), Craft.transform.position);
        Assert.Equal(Vector3.zero, Craft.transform.eulerAngles);
        Assert.Equal(Vector3.zero, Craft.GetComponent<Rigidbody>().velocity);
        Assert.Equal((1000f, 1f, false), (Craft.speedRotay, Craft.SpeedMove, Craft.isDie));
        Assert.Equal(new Vector3(120, 8, -25), CameraFolow.Instance.transform.position);
        Assert.True(CameraFolow.Instance.Folow);
        Assert.False(Ui.txtDelayScore.gameObject.activeSelf);
        Assert.False(Ui.txtMaxScore.gameObject.activeSelf);
        var rows = Blocks().Select(b => b.transform.position.z).Distinct().OrderBy(z => z).ToArray();
        // The 34 starting rows are rebuilt, at z 0 to 396.
        Assert.Equal(Enumerable.Range(0, 34).Select(row => row * 12f), rows);
    }

    [Fact]
    public void SoundButton_FlipsAndKeepsTheSetting()
    {
        Run("sound");
        Assert.Equal(0, PlayerPrefs.GetInt("SOUND"));
        Assert.True(AudioListener.pause);
        // SOUND 0 is stored, so the rebuilt scene starts paused again.
        GameScene.Build();
        Assert.True(AudioListener.pause);
        Assert.Equal((true, false), SoundIcons);
        Run("sound");
        Assert.False(AudioListener.pause);
        Assert.Equal((false, true), SoundIcons);
    }

    [Fact]
    public void Camera_KeepsItsOffsetToTheCraft()
    {
        Run("play");
        Run("drag 30 20");
        Run("wait 1");
        // This is the same offset as the reset camera at (120, 8, −25) has to the craft at (120,
        // 0, 0).
        Assert.Equal(new Vector3(0, 8, -25), Round(CameraFolow.Instance.transform.position - Craft.transform.position));
    }
}
