using System;
using UnityEngine;

/// <summary>
/// The start: dotnet run -- ACTOIN STEP... builds the scene, runs each step and prints the state.
/// </summary>
public static class Program {

    public static void Main(string[] args)
    {
        Scene.Build(args[0]);
        var b = Scene.bubble;
        var sound = b.GetComponent<AudioSource>();
        foreach (var step in args[1..])
        {
            Scene.Step(step);
            Console.WriteLine($"{step} t={Time.time:0.00} y={b.transform.position.y:0.00} score={Game.currentScore} seconds={Scene.game.SecondsCounter} clips={string.Join(",", Scene.clips)}"
                + $" volume={sound.volume:0.00} pitch={sound.pitch:0.00} bures={b.Bures.activeSelf} boom={b.boom.activeSelf} anim={b.animBoom.GetBool("boom")} alive={Scene.alive} scale={Scene.button.transform.localScale.x:0.00}");
        }
    }
}
