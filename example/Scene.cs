/*
 * Builds a fixed scene in the engine substitute, then advances it by named steps or by a number of
 * seconds. Build has to run first: it empties the engine and fills the static fields that Step,
 * alive and clips read, so each Build starts from a fresh set of objects.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds what the game's scene and the bubble prefab hold, runs steps.
/// </summary>
public static class Scene {

    public static IfPoused pause;
    public static Game game;
    public static BonuseButtons bubble;
    public static Button button;

    public static bool alive => Engine.objects.Contains(bubble.gameObject);
    /// <summary>
    /// Each played clip becomes its index in bonusClips, or -1 if it is not one of them.
    /// </summary>
    public static int[] clips => bubble.GetComponent<AudioSource>().played.Select(c => Array.IndexOf(bubble.bonusClips, c)).ToArray();

    public static void Build(string actoin)
    {
        Engine.Clear();
        pause = new GameObject().AddComponent<IfPoused>();
        game = new GameObject().AddComponent<Game>();
        var obj = new GameObject();
        obj.AddComponent<AudioSource>();
        bubble = obj.AddComponent<BonuseButtons>();
        bubble.actoin = actoin;
        bubble.bonusClips = new[] { new AudioClip { length = 0.5f }, new AudioClip { length = 0.5f }, new AudioClip { length = 0.5f } };
        bubble.Bures = new GameObject();
        bubble.boom = new GameObject();
        bubble.boom.SetActive(false);
        bubble.animBoom = bubble.boom.AddComponent<Animator>();
        button = new GameObject().AddComponent<Button>();
    }

    public static void Run(float seconds)
    {
        // Turns seconds into whole frames of 0.02 s: 1 gives 50 frames, 0.9 gives 45.
        for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
        {
            Engine.Frame();
        }
    }

    public static void Step(string step)
    {
        switch (step)
        {
            case "tap": bubble.gameObject.SendMessage("OnMouseUpAsButton"); break;
            case "pause": pause.ifpouse = true; break;
            case "resume": pause.ifpouse = false; break;
            case "press": button.gameObject.SendMessage("OnMouseDown"); break;
            case "release": button.gameObject.SendMessage("OnMouseUp"); break;
            // The key is held for exactly one frame, then released.
            case "e": Input.held.Add("e"); Engine.Frame(); Input.held.Remove("e"); break;
            // Any other step must be a number with a dot as decimal point, or float.Parse throws.
            default: Run(float.Parse(step, CultureInfo.InvariantCulture)); break;
        }
    }
}
