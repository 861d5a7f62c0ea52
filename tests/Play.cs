using UnityEngine;
using Xunit;

// The engine stand-in is global state: one test at a time, each from a fresh engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Play()
    {
        Engine.Reset();
        Scenes.Register();
    }

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static void Tap(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Engine.Button(true);
        Engine.Frame();
        Engine.Button(false);
        Engine.Frame();
    }

    /// <summary>Starts the game at scene 0, whose MP makes the Music object, then opens the scene.</summary>
    protected static void Open(int index)
    {
        Engine.Load(0);
        Engine.Frame();
        Engine.Load(index);
        Engine.Frame();
    }

    protected static string LastEvent => LANRIDORFlurry.Instance.Events[^1];
}
