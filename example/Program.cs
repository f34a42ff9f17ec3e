// The engine's part: builds the scene, plays the frames and passes on each word as the player's event.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        var scene = new Scene();
        Engine.Run(1);
        foreach (var word in args)
        {
            if (!scene.Send(word))
            {
                Console.WriteLine("Unknown word, skipped: " + word);
                continue;
            }
            Engine.Run(0.5f);
            Console.WriteLine(scene.Screen());
        }
        Engine.Run(5);
        scene.Score.gameObject.SetActive(false);
        Console.WriteLine(scene.Screen());
    }
}
