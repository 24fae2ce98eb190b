using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests share the engine's static scene one at a time.
public class Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs first every time; without it,
    /// objects from an earlier test would still Update and trigger.
    /// </summary>
    public Tests()
    {
        Engine.scene.Clear();
        Input.held.Clear();
        SceneManager.loaded = null;
        Time.deltaTime = 0.02f;
    }

    static void Play(float seconds)
    {
        // Rounding the frame count avoids float error: Play(0.1f) at 0.02 runs exactly 5 frames,
        // and Play(1) runs 50.
        for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++) Engine.Frame();
    }

    static Component Put(Type script, float x, float y, float z, string tag = "Untagged")
    {
        var go = new GameObject { tag = tag };
        go.transform.position = new Vector3(x, y, z);
        go.AddComponent<Collider>();
        // The script type is only known at run time, and AddComponent is generic, so it is called
        // through MakeGenericMethod; the Collider goes on first so the object takes part in
        // trigger checks.
        return (Component)typeof(GameObject).GetMethod(nameof(GameObject.AddComponent)).MakeGenericMethod(script).Invoke(go, null);
    }

    [Fact]
    public void StartButtonsLoadTheirStage()
    {
        new GameObject().AddComponent<Titlegyorai>().OnstartbuttonClicked();
        Assert.Equal("Main", SceneManager.loaded);
        new GameObject().AddComponent<lastgo>().OnstartbuttonClicked();
        Assert.Equal("Last", SceneManager.loaded);
    }

    [Theory]
    [InlineData(KeyCode.UpArrow, 0, 1)]
    [InlineData(KeyCode.DownArrow, 0, -1)]
    [InlineData(KeyCode.RightArrow, 1, 0)]
    [InlineData(KeyCode.LeftArrow, -1, 0)]
    public void PlayerMovesItsKeysWayBySpeedPerSecond(KeyCode key, float x, float z)
    {
        var body = Put(typeof(player), 0, 0, 0).transform;
        Input.held.Add(key);
        // 100 frames of 0.02 s; the expected 2 units in 2 seconds means one unit per second.
        Play(2);
        Assert.Equal(2 * x, body.position.x, 3);
        Assert.Equal(2 * z, body.position.z, 3);
    }

    [Fact]
    public void ChaserFindsThePlayerMovesTowardItAndFacesIt()
    {
        Put(typeof(player), 10, 0, 0, "Player");
        var chaser = Put(typeof(search), 0, 0, 0).transform;
        Play(1);
        // From x=0 toward the player at x=10, one second leaves the chaser at x=3.
        Assert.Equal(3, chaser.position.x, 3);
        // A forward step of one unit landing on x=4, z=0 shows LookAt turned the chaser's forward
        // axis toward the player.
        chaser.Translate(Vector3.forward);
        Assert.Equal(4, chaser.position.x, 3);
        Assert.Equal(0, chaser.position.z, 3);
    }

    [Theory]
    [InlineData(typeof(gikomaker))]
    [InlineData(typeof(marumaker))]
    [InlineData(typeof(movecube))]
    public void SpawnerDropsACopyOfItsPrefabEachSecond(Type spawner)
    {
        var prefab = new GameObject(prefab: true) { tag = "Drop" };
        var maker = Put(spawner, 0, 0, 0);
        // Single also checks that each spawner has exactly one public field.
        spawner.GetFields().Single().SetValue(maker, prefab);
        Play(1);
        Assert.DoesNotContain(Engine.scene, go => go.tag == "Drop");
        Play(0.1f);
        var copy = Assert.Single(Engine.scene, go => go.tag == "Drop");
        Assert.NotSame(prefab, copy);
        // The prefab has no Rigidbody, so the copy stays where it was spawned.
        Assert.Equal("(0.00, 2.00, 10.00)", copy.transform.position.ToString());
        Play(1);
        Assert.Equal(2, Engine.scene.Count(go => go.tag == "Drop"));
    }

    [Theory]
    [InlineData(typeof(destroy), -90)]
    [InlineData(typeof(destroylast), -20)]
    public void CleanUpRemovesWhatFallsBelowItsLimit(Type script, float limit)
    {
        var kept = Put(script, 0, limit, 0).gameObject;
        // Five units apart on x, the two never touch; neither has a Rigidbody, so neither falls.
        var fallen = Put(script, 5, limit - 0.5f, 0).gameObject;
        Play(0.02f);
        Assert.Contains(kept, Engine.scene);
        Assert.DoesNotContain(fallen, Engine.scene);
    }

    [Theory]
    [InlineData(typeof(goalgo), "game over-1")]
    [InlineData(typeof(goalgo2), "game over-2")]
    [InlineData(typeof(goalgo3), "game over-3")]
    [InlineData(typeof(goalgo4), "game over-4")]
    [InlineData(typeof(goalgo5), "game over-5")]
    [InlineData(typeof(goalgo6), "game over-6")]
    [InlineData(typeof(goalgo7), "game over-7")]
    [InlineData(typeof(gooalgo8), "game over-8")]
    [InlineData(typeof(outareaScript), "Main")]
    [InlineData(typeof(outarealast), "Last")]
    public void GoalOrZoneLoadsItsSceneWhenThePlayerEnters(Type script, string sceneName)
    {
        Put(script, 0, 0, 0);
        var other = Put(typeof(player), 0, 0, 5, "Enemy").transform;
        var body = Put(typeof(player), 0, 0, -5, "Player").transform;
        // An object tagged Enemy enters the trigger first, which must not load a scene.
        other.position = new Vector3(0, 0, 0.5f);
        Play(0.02f);
        Assert.Null(SceneManager.loaded);
        // At z=-0.5 the player is 0.5 from the trigger but exactly 1 from the other object, so it
        // touches only the trigger.
        body.position = new Vector3(0, 0, -0.5f);
        Play(0.02f);
        Assert.Equal(sceneName, SceneManager.loaded);
    }

    [Fact]
    public void HostPlaysFromTitleIntoAGoalAndOnToLast()
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // Two seconds right then five up puts the player at (2, 0, 5), where Program.cs places
        // goalgo5.
        Console.SetIn(new StringReader("click\nRightArrow\nRightArrow\n" + string.Concat(Enumerable.Repeat("UpArrow\n", 5)) + "click\n"));
        try { Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new string[0] }); }
        finally { Console.SetOut(console); }
        // Only the lines that SceneManager.LoadScene prints are compared.
        var loads = output.ToString().Split('\n').Where(line => line.StartsWith("LoadScene: ")).ToArray();
        Assert.Equal(new[] { "LoadScene: Main", "LoadScene: game over-5", "LoadScene: Last" }, loads);
    }
}
