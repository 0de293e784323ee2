/*
 * The start: builds the scene, then reads one command a line until its input ends, plays the
 * engine's part for it and prints the HUD. Commands: play, drag DX DY, release, wait SECONDS,
 * replay, sound.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        GameScene.Build();
        PrintHud();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (line.Trim().Length > 0)
            {
                Run(line);
                PrintHud();
            }
    }

    // One typed command, as a player gives it.
    public static void Run(string line)
    {
        // Run expects at least one word, as Main gives it; words[0] picks the command and every
        // later word must be a number.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var handle = Player.Instance.jointickObject.transform;
        // Every word after the first is parsed before the command is chosen, so "drag 10 x" prints
        // "Not a number: x" and runs nothing, while "play 3" parses and plays with the number
        // ignored.
        float[] numbers = new float[words.Length - 1];
        for (int i = 1; i < words.Length; i++)
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i - 1]))
            {
                Console.WriteLine("Not a number: " + words[i]);
                return;
            }
        switch (words[0])
        {
            case "play":
                Uimanager.Instance.OnPlay();
                break;
            // Only exactly two numbers match; "drag 10" falls through to the unknown-command
            // message. For example, "drag 30 -20" puts the handle at (180, 130, 0).
            case "drag" when numbers.Length == 2:
                // The joystick moves its handle as far as the finger moved from the rest point.
                handle.position = GameScene.JoystickRest + new UnityEngine.Vector3(numbers[0], numbers[1], 0);
                // Input is told of a held press at the handle's new position, so the next frames
                // see the drag.
                Input.SetMouse(true, handle.position);
                break;
            case "release":
                handle.position = GameScene.JoystickRest;
                Input.SetMouse(false, GameScene.JoystickRest);
                break;
            case "wait" when numbers.Length == 1:
                // The frame count is the time divided by the frame step, rounded to the nearest
                // whole frame: with a 0.02-second step, "wait 1" runs 50 frames.
                for (int frame = 0; frame < Math.Round(numbers[0] / Time.deltaTime); frame++)
                    Engine.Frame();
                break;
            case "replay":
                Uimanager.Instance.OnReplay();
                break;
            case "sound":
                SoundManager.Instance.SettingSound();
                break;
            default:
                Console.WriteLine("Unknown command: " + string.Join(' ', words) + " (play, drag DX DY, release, wait SECONDS, replay, sound)");
                break;
        }
    }

    /// <summary>
    /// Prints only what the scripts have left in the scene; nothing here changes game state.
    /// </summary>
    static void PrintHud()
    {
        var ui = Uimanager.Instance;
        var player = Player.Instance;
        // The play and newBest flags are read from the UI object's own Animator.
        var flags = ui.GetComponent<Animator>();
        Console.WriteLine($"  [{player.texSeed.text}] [{ui.showDistinct.text}] [{ui.txtMaxScoreShow.text}]");
        // The score line shows only while the CountUp label is active, which it is not at the
        // start.
        if (ui.txtDelayScore.gameObject.activeInHierarchy)
            Console.WriteLine($"  score [{ui.txtDelayScore.text}] [{ui.txtMaxScore.text}]");
        Console.WriteLine($"  replay panel {Shown(ui.panelReplay)} | play button {Shown(ui.btnPlay)} | play {On(flags.GetBool("play"))}"
            + $" | newBest {On(flags.GetBool("newBest"))} | lost {On(ui.transform.GetChild(0).GetComponent<Animator>().GetBool("lost"))}");
        var tilt = player.transform.eulerAngles;
        Console.WriteLine($"  needle {Signed(ui.pointRotaySpeed.transform.eulerAngles.z)} | sound {On(!AudioListener.pause)}"
            + $" | craft {player.transform.position} tilt ({Signed(tilt.x)}, {Signed(tilt.y)}, {Signed(tilt.z)})"
            + (player.isDie ? " down" : " alive") + " | camera " + CameraFolow.Instance.transform.position);
        // What the screen would show: the nearest pickup ahead, and the blocks that come near the
        // craft's straight path.
        var craft = player.transform.position;
        // FindObjectsOfType returns only active objects, so the inactive boxitem prototype is
        // skipped. MinBy gives null when no pickup is ahead, which the next line tests.
        var pickup = UnityEngine.Object.FindObjectsOfType<item>().Where(p => p.transform.position.z > craft.z).MinBy(p => p.transform.position.z);
        if (pickup != null)
            Console.WriteLine("  pickup ahead at " + pickup.transform.position);
        // Near also counts a block whose far face is still ahead and whose centre is under 200
        // units ahead. For example, a block 10 wide centred 24 units to the side counts, as 24 < 5
        // + 20. At most the five nearest are printed.
        foreach (var block in UnityEngine.Object.FindObjectsOfType<BoxCollider>().Where(b => b.gameObject.CompareTag("die") && Near(b.transform, craft))
            .OrderBy(b => b.transform.position.z).Take(5))
            Console.WriteLine($"  block ahead at {block.transform.position} size {block.transform.localScale}");
    }

    // A block ahead whose faces come within 20 units of the craft's straight path.
    static bool Near(Transform block, UnityEngine.Vector3 craft) =>
        block.position.z + block.localScale.z / 2 > craft.z && block.position.z < craft.z + 200
        && Math.Abs(block.position.x - craft.x) < block.localScale.x / 2 + 20
        && Math.Abs(block.position.y - craft.y) < block.localScale.y / 2 + 20;

    /// <summary>
    /// This turns the 0–360 angles into −180 to 180, so 350 prints as -10.0.
    /// </summary>
    static string Signed(float angle) => (angle > 180 ? angle - 360 : angle).ToString("F1");
    static string Shown(GameObject gameObject) => gameObject.activeInHierarchy ? "shown" : "hidden";
    static string On(bool on) => on ? "on" : "off";
}
