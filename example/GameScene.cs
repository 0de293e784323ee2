/*
 * The game's scene, built as the engine would load it: every object is made inactive, its inspector
 * fields are wired, then the objects are set active in turn and the first frame runs. The example
 * and the tests both start from Build.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
    // Where the joystick handle rests, in screen pixels.
    public static readonly Vector3 JoystickRest = new Vector3(150, 150, 0);

    public static void Build()
    {
        // An empty world first, so Build can run again, as the tests do, without the last scene's
        // objects or pending calls.
        Engine.Clear();
        var roots = new List<GameObject>();
        GameObject Make(string name, GameObject parent, bool rect = false)
        {
            var made = new GameObject(name, rect);
            // Roots start inactive, so AddComponent does not wake their scripts before the fields
            // below are set. Children keep activeSelf true but stay inactive in the hierarchy
            // under the root.
            if (parent == null)
            {
                made.SetActive(false);
                roots.Add(made);
            }
            else
                made.transform.SetParent(parent.transform, false);
            return made;
        }
        Text Label(string name, GameObject parent, bool shown)
        {
            var label = Make(name, parent, true);
            // A label made with shown false starts hidden, though its Text component is still
            // there to be set.
            label.SetActive(shown);
            return label.AddComponent<Text>();
        }
        AudioSource Sound(string name, GameObject parent) => Make(name, parent).AddComponent<AudioSource>();

        var playerObject = Make("Player", null);
        // The player's position is set before the camera's, so CameraFolow.Start keeps an offset
        // of (120, 8, -25) − (120, 0, 0) = (0, 8, -25).
        playerObject.transform.position = new Vector3(120, 0, 0);
        // Without this, physics would add −9.81 × frame step to the body's falling speed each
        // frame.
        playerObject.AddComponent<Rigidbody>().useGravity = false;
        playerObject.AddComponent<AudioSource>();
        var craft = Make("Craft", playerObject);
        craft.tag = "player";
        // The Craft's collider has no body of its own, so its attachedRigidbody is the Player's,
        // and contacts reach the scripts on both Craft and Player.
        craft.AddComponent<BoxCollider>();
        var player = playerObject.AddComponent<Player>();
        player.speed = 50;

        var camera = Make("Camera", null);
        camera.transform.position = new Vector3(120, 8, -25);
        camera.AddComponent<CameraFolow>();

        var uiObject = Make("UI", null, true);
        uiObject.AddComponent<Animator>();
        // GaugePanel must stay the UI's first child, because Program.PrintHud reads its Animator
        // with GetChild(0).
        var gaugePanel = Make("GaugePanel", uiObject, true);
        gaugePanel.AddComponent<Animator>();
        player.texSeed = Label("Gauge", gaugePanel, true);
        var ui = uiObject.AddComponent<Uimanager>();
        ui.showDistinct = Label("Distance", uiObject, true);
        ui.txtMaxScoreShow = Label("BestShow", uiObject, true);
        ui.txtDelayScore = Label("CountUp", uiObject, false);
        ui.txtMaxScore = Label("Best", uiObject, false);
        ui.panelReplay = Make("PanelReplay", uiObject, true);
        ui.panelReplay.SetActive(false);
        ui.btnPlay = Make("ButtonPlay", uiObject, true);
        ui.pointRotaySpeed = Make("Needle", uiObject, true);
        player.jointickObject = Make("JoystickHandle", uiObject, true);
        // The UI root sits at the origin, so this world position is also the handle's local one.
        player.jointickObject.transform.position = JoystickRest;

        var soundObject = Make("Sounds", null);
        var sound = soundObject.AddComponent<SoundManager>();
        sound.hit = Sound("hit", soundObject);
        sound.speed = Sound("speed", soundObject);
        sound.enspeed = Sound("enspeed", soundObject);
        sound.newBest = Sound("newBest", soundObject);
        sound.score.Add(Sound("score", soundObject));
        sound.imSound = Make("SoundIcon", uiObject, true);
        Make("SoundOff", sound.imSound, true);
        Make("SoundOn", sound.imSound, true);

        var course = Make("Course", null);
        var map = course.AddComponent<CreateMap>();
        map.box = Make("box", course);
        map.box.tag = "die";
        map.box.AddComponent<BoxCollider>();
        // As long as it is inactive, the prototype block takes no part in physics and is not found
        // by FindObjectsOfType.
        map.box.SetActive(false);
        map.boxitem = Make("boxitem", course);
        // The ItemCheck child's solid collider shares this body, and pairs on one body are never
        // tested against each other.
        map.boxitem.AddComponent<BoxCollider>().isTrigger = true;
        map.boxitem.AddComponent<Rigidbody>().useGravity = false;
        var check = Make("ItemCheck", map.boxitem);
        check.AddComponent<BoxCollider>();
        check.AddComponent<ItemCheck>();
        Make("Model", map.boxitem);
        map.boxitem.AddComponent<item>();
        // Inactive, so the item and ItemCheck scripts on the prototype stay asleep.
        map.boxitem.SetActive(false);

        // The ad unit id is set while the root is still inactive, so AdmodADS.Start, run in the
        // first frame, creates the interstitial with it.
        Make("Ads", null).AddComponent<AdmodADS>().idFullBaner = "interstitial";

        // Each root wakes in the order it was made (Player, Camera, UI, Sounds, Course, Ads),
        // running Awake then OnEnable on its active scripts.
        foreach (var root in roots)
            root.SetActive(true);
        // The first frame runs Start for every active script, then the first FixedUpdate, Update
        // and LateUpdate.
        Engine.Frame();
    }
}
