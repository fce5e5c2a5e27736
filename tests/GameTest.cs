using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the host does, from cleared settings, and reads what it printed.
public abstract class GameTest
{
    protected static readonly string[] BirdNames = { "Rolly", "Skittles", "Harley", "Coco", "Charlie", "Rio", "Max", "Polito", "Pepper", "Jy" };
    readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Fresh();
        System.Console.SetOut(log);
    }

    protected string Log => log.ToString();

    // The store UnityIAP holds is static, as in Unity: each run gets a new one when UnityIAP starts.
    protected static void Fresh()
    {
        if (UnityIAP.Instance) UnityIAP.Instance.OnInitialized(null, null);
        Engine.Reset();
        PlayerPrefs.DeleteAll();
    }

    protected static void Start(params (string key, int value)[] prefs)
    {
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Program.Start();
    }

    // Starts the game and lets the bird land on the base, which starts the first tile.
    protected static void Play(params (string key, int value)[] prefs)
    {
        Start(prefs);
        Run("click MainMenu.SetMainMenuFalse", "click MainMenu.TabToPlay", "wait 0.5");
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    protected static GameObject Obj(string name) => Engine.Objects.FirstOrDefault(g => g.name == name);
    protected static T Get<T>() where T : Component => Engine.Objects.Select(g => g.GetComponent<T>()).First(c => c != null);
    protected static bool Shown(string name) => Obj(name).activeInHierarchy;
    protected static bool On(string name) => Obj(name).activeSelf;
    protected static string Text(string name) => Obj(name).GetComponent<Text>().text;
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
