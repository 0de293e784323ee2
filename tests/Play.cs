// What the tests share: a fresh scene with empty PlayerPrefs, driven by the example's commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Play()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        GameScene.Build();
    }

    protected static Player Craft => Player.Instance;
    protected static Uimanager Ui => Uimanager.Instance;
    protected static bool Flag(string name) => Ui.GetComponent<Animator>().GetBool(name);
    protected static Animator Gauge => Ui.transform.GetChild(0).GetComponent<Animator>();
    // Whether the sound-off and the sound-on icon show.
    protected static (bool off, bool on) SoundIcons =>
        (SoundManager.Instance.imSound.transform.GetChild(0).gameObject.activeSelf, SoundManager.Instance.imSound.transform.GetChild(1).gameObject.activeSelf);
    protected static void Run(string command) => Program.Run(command);

    // Moves the craft straight ahead, as if it had flown there.
    protected static void Ahead(float distance)
    {
        var position = Craft.transform.position;
        Craft.transform.position = new UnityEngine.Vector3(position.x, position.y, position.z + distance);
    }

    // Ends the run on an empty gauge, with the given score.
    protected static void Die(int score)
    {
        Ahead(score * 100 + 50 - Craft.transform.position.z);
        Craft.speedRotay = 0;
        Run("wait 0.02");
    }

    // Whether a full-screen ad showed on each death, with the given scores, from what the game prints.
    protected static bool[] AdsOnDeaths(params int[] scores)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (int score in scores)
            {
                Run("replay");
                Die(score);
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString().Split("[sound] hit").Skip(1).Select(death => death.Contains("[ad]")).ToArray();
    }

    protected static BoxCollider[] Blocks() => UnityEngine.Object.FindObjectsOfType<BoxCollider>().Where(b => b.gameObject.CompareTag("die")).ToArray();
    protected static item[] Pickups() => UnityEngine.Object.FindObjectsOfType<item>();

    // Steps frames until a pickup is placed, and returns it before its first physics step.
    protected static item NextPickup()
    {
        for (int frame = 0; frame < 1000 && Pickups().Length == 0; frame++)
            Engine.Frame();
        return Pickups().Single();
    }
}
