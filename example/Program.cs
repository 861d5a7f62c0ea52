// The start: loads scene 0 and plays through the menu, the map and the pose game by the scripts'
// own handlers and the pointer, printing each scene that loads, the score and the saved stage.
using System;
using UnityEngine;

Engine.Reset();
Scenes.Register();
float score = 0;
int stage = 0;
Engine.Loaded = index => Console.WriteLine($"scene {index} loaded");
Engine.Load(0);
Run(10);
Find<Menu>().Play();
Run(20);

MapControll map = Find<MapControll>();
Tap(3, 0);
Console.WriteLine($"house 1 costs too much: {map.nideMoney.text} coins short, for level {map.forLevel.text}");
map.CloseGetMoney();
Tap(0, 0);
Run(100);

for (int round = 1; round <= 2; round++)
{
    GControll1 game = Find<GControll1>();
    while (game.nidPose < 12)
    {
        int pose = game.pozaNide[game.nidPose].transform.parent.GetComponent<Poza>().number;
        typeof(GControll1).GetMethod("Pos" + (pose + 1)).Invoke(game, null);
        Run(5);
    }
    Run(120);
    Console.WriteLine($"round {round}: the end panel shows {Find<EndMenu>().text.text}");
    Find<EndMenu>().Map();
    Run(10);
}

static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

void Tap(float x, float y)
{
    Input.mousePosition = new Vector3(x, y, 0);
    Engine.Button(true);
    Run(1);
    Engine.Button(false);
    Run(1);
}

void Run(int frames)
{
    for (int n = 0; n < frames; n++)
    {
        Engine.Frame();
        if (PlayerPrefs.GetFloat("score") != score) Console.WriteLine($"saved score: {score = PlayerPrefs.GetFloat("score")}");
        if (PlayerPrefs.GetInt("stage") != stage) Console.WriteLine($"saved stage: {stage = PlayerPrefs.GetInt("stage")}");
    }
}
