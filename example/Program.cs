// The start: a console host that does the engine's part for the scripts in src/, on the stand-in in
// stubs/UnityEngine. It holds each scene in code, as the engine's scene files would, and plays them:
// a line of standard input is one second of play with the arrow keys that it names held, or "click".
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

string scene = null;
Action click = null;
GameObject chaser = null;
Build("Title");
Time.deltaTime = 0.02f;
for (string line; (line = Console.ReadLine()) != null;)
{
    Input.held.Clear();
    if (line.Trim() == "click")
    {
        click?.Invoke();
        Load();
    }
    else
    {
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            if (Enum.TryParse(word, out KeyCode key) && Enum.IsDefined(key)) Input.held.Add(key);
            else Console.WriteLine("no such key: " + word);
        for (int frame = 0; frame < 50; frame++)
        {
            Engine.Frame();
            Load();
        }
    }
    Console.WriteLine($"{scene}: player {GameObject.FindGameObjectWithTag("Player")?.transform.position} chaser {chaser?.transform.position} objects {Engine.scene.Count}");
}

void Load()
{
    if (SceneManager.loaded == null) return;
    Build(SceneManager.loaded);
    SceneManager.loaded = null;
}

void Build(string name)
{
    scene = name;
    Engine.scene.Clear();
    chaser = null;
    click = null;
    if (name == "Title") click = new GameObject().AddComponent<Titlegyorai>().OnstartbuttonClicked;
    else if (name.StartsWith("game over-")) click = new GameObject().AddComponent<lastgo>().OnstartbuttonClicked;
    else
    {
        Put<player>(0, 0).gameObject.tag = "Player";
        chaser = Put<search>(0, -10).gameObject;
        if (name == "Main")
        {
            new GameObject().AddComponent<gikomaker>().cubePrefab = Prefab<destroy>();
            new GameObject().AddComponent<movecube>().cubePrefab = Prefab<destroy>();
            Put<goalgo>(-14, 5);
            Put<goalgo2>(-10, 5);
            Put<goalgo3>(-6, 5);
            Put<goalgo4>(-2, 5);
            Put<goalgo5>(2, 5);
            Put<goalgo6>(6, 5);
            Put<goalgo7>(10, 5);
            Put<gooalgo8>(14, 5);
            Put<outareaScript>(0, -5);
        }
        else
        {
            new GameObject().AddComponent<marumaker>().maruPrefab = Prefab<destroylast>();
            Put<outarealast>(0, -5);
        }
    }
}

// An object with a Collider and the script T, standing at (x, 0, z).
T Put<T>(float x, float z) where T : Component, new()
{
    var go = new GameObject();
    go.transform.position = new Vector3(x, 0, z);
    go.AddComponent<Collider>();
    return go.AddComponent<T>();
}

// A prefab that falls: a Collider, a Rigidbody and the clean-up script T.
GameObject Prefab<T>() where T : Component, new()
{
    var go = new GameObject(prefab: true);
    go.AddComponent<Collider>();
    go.AddComponent<Rigidbody>();
    go.AddComponent<T>();
    return go;
}
