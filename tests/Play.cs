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
        Engine.AddScene(3, "workshop", () => Levels.Workshop(true, false));
        Engine.AddScene(4, "contest", Levels.Contest);
    }

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static void Point(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Engine.Frame();
    }

    protected static void Release()
    {
        Engine.Button(false);
        Engine.Frame();
    }

    protected static void Tap(float x, float y)
    {
        Engine.Button(true);
        Point(x, y);
        Release();
    }

    /// <summary>The turn about z, in degrees, of a GameObject in the world.</summary>
    protected static double Angle(GameObject go) => 2 * System.Math.Atan2(go.transform.rotation.z, go.transform.rotation.w) * 180 / System.Math.PI;

    /// <summary>Starts the game at scene 0, whose MP makes the Music object, presses Play, then opens the scene.</summary>
    protected static void Open(int index)
    {
        Engine.Load(0);
        Engine.Frame();
        Find<Menu>().Play();
        Engine.Seconds(0.2f);
        if (index != 1) Engine.Load(index);
        Engine.Frame();
    }

    /// <summary>Presses the pose button that matches the pose now asked for, as the UI button would.</summary>
    protected static void RightPose(GControll1 game)
    {
        int pose = game.pozaNide[game.nidPose].transform.parent.GetComponent<Poza>().number;
        typeof(GControll1).GetMethod("Pos" + (pose + 1)).Invoke(game, null);
        Engine.Frame();
    }

    protected static string LastEvent => LANRIDORFlurry.Instance.Events[^1];
}
