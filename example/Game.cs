/*
 * Starts the program and turns text commands into input. Start registers the scene builders,
 * creates the scene director and a kept sound object, and runs a first frame. Execute then acts on
 * whatever objects exist at that moment and runs frames afterwards, so what Click finds and Show
 * prints depends on the scene the director last loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: creates the kept objects, runs the frames and passes typed commands on.
/// </summary>
public static class Game
{
    /// <summary>
    /// Thirty frames per second; every frame run here advances time by this much, and wait counts
    /// its length in these frames.
    /// </summary>
    public const float FRAME_LENGTH = 1.0f / 30.0f;

    public static void Start()
    {
        // Builders must be registered before the first frame runs, since the director's Start
        // loads Main.
        Scenes.Register();
        new GameObject("SceneDirector").AddComponent<SceneDirector>();

        var sound = new GameObject("SoundManager");
        // Private serialized fields are set by reflection; each clip is created here with only a
        // name.
        Scenes.Add<SoundManager>(sound, "source", sound.AddComponent<AudioSource>(), "mascotUnlocked", new AudioClip { name = "MascotUnlocked" },
            "menuSwipeMascot", new AudioClip { name = "MenuSwipeMascot" }, "storeLightsOn", new AudioClip { name = "StoreLightsOn" },
            "storeLightsOff", new AudioClip { name = "StoreLightsOff" });
        // Kept across scene loads, so Singleton<SoundManager> keeps finding this one instead of
        // creating another.
        UnityEngine.Object.DontDestroyOnLoad(sound);

        PlayerLoop.RunFrame(FRAME_LENGTH);
    }

    /// <summary>
    /// click NAME, key left|right, pause, resume, wait SECONDS or show; each runs at least a frame.
    /// </summary>
    public static void Execute(string command)
    {
        // Splitting at the first space only keeps any spaces inside the argument, as in a button
        // name.
        string[] words = command.Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        float seconds = 0.0f;

        switch (words[0])
        {
            case "click":
                Click(argument);
                break;
            case "key":
                // Any argument other than left presses the right arrow.
                PlayerLoop.PressKey(argument == "left" ? KeyCode.LeftArrow : KeyCode.RightArrow);
                break;
            case "pause":
            case "resume":
                PlayerLoop.SendApplicationPause(words[0] == "pause");
                break;
            case "wait":
                // Only wait sets seconds; InvariantCulture makes the dot the decimal mark whatever
                // the system locale.
                seconds = float.Parse(argument, CultureInfo.InvariantCulture);
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("Unknown command: " + command);
                break;
        }

        // The frame count is seconds over FRAME_LENGTH, rounded, with a minimum of one: wait 1
        // gives 30, wait 0.01 rounds 0.3 to 0 and still runs 1, and every other command, unknown
        // ones included, runs 1.
        for (int frame = Math.Max(1, (int)Math.Round(seconds / FRAME_LENGTH)); frame > 0; frame--)
        {
            PlayerLoop.RunFrame(FRAME_LENGTH);
        }
    }

    private static void Click(string name)
    {
        // FindObjectsOfType skips inactive objects, so a hidden button is reported as absent; with
        // duplicate names the first one found is used.
        Button button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(x => x.gameObject.name == name);

        if (button == null)
        {
            Console.WriteLine("No button " + name + " on the screen");
        }
        else if (button.interactable)
        {
            button.onClick.Invoke();
        }
        else
        {
            Console.WriteLine(name + " can't be pressed now");
        }
    }

    private static void Show()
    {
        // Only roots are walked, and the two kept objects are left out, so the tree shows the
        // loaded scene alone.
        foreach (Transform root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(x => x.parent == null))
        {
            if (root.gameObject.name != "SceneDirector" && root.gameObject.name != "SoundManager")
            {
                Show(root, 0);
            }
        }
    }

    private static void Show(Transform node, int depth)
    {
        // An inactive node hides its whole subtree.
        if (!node.gameObject.activeSelf)
        {
            return;
        }

        var shown = new List<string> { node.gameObject.name };
        Text text = node.GetComponent<Text>();
        Image image = node.GetComponent<Image>();
        SkeletonAnimation skeleton = node.GetComponent<SkeletonAnimation>();

        if (text != null)
        {
            shown.Add("\"" + text.text + "\" " + text.color);
        }

        if (image != null)
        {
            shown.Add("image " + image.color + " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
        }

        if (skeleton != null)
        {
            shown.Add("skin " + skeleton.Skeleton.Skin + ", " + string.Join(", ", skeleton.AnimationState.Tracks.Values)
                + string.Concat(skeleton.Skeleton.SlotColors.Select(x => ", " + x.Key + " " + x.Value)));
        }

        if (node.GetComponent<Button>()?.interactable == false)
        {
            shown.Add("(can't be pressed)");
        }

        // Comparing formatted text treats an offset too small to appear in Vector3's text as zero.
        if (node.localPosition.ToString() != Vector3.zero.ToString())
        {
            shown.Add("at " + node.localPosition);
        }

        if (node.localScale.ToString() != Vector3.one.ToString())
        {
            shown.Add("scale " + node.localScale);
        }

        Console.WriteLine(new string(' ', depth * 2) + string.Join(" | ", shown));

        foreach (Transform child in node)
        {
            Show(child, depth + 1);
        }
    }
}
