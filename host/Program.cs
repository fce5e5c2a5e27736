// Stands in for the Unity player: loads the scene "Loader", runs the frames and takes typed
// commands, one a line on standard input, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Any exception a command throws, such as a bad number or an unknown name, is reported as not
    /// understood and the loop goes on.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            try { Run(line); }
            catch (Exception)
            {
                Console.WriteLine("not understood: " + line);
            }
        }
    }

    /// <summary>Registers the scenes and plays the first frames: the Loader, then the Stack scene's menu.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Load("Loader");
        // Two frame times divided by FrameTime round to exactly 2 steps.
        Wait(2 * Engine.FrameTime);
    }

    public static void Wait(float seconds)
    {
        // The number of frames is seconds times 60, rounded: 0.5 gives 30, 0.01 gives 1 and 0.005
        // gives none. A quit stops the loop early.
        for (int i = 0; i < Math.Round(seconds / Engine.FrameTime) && !Engine.Quit; i++)
            Engine.Step();
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // arg is null for a one-word command, so the cases that parse it then throw.
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
            case "press": Engine.Press(arg); break;
            case "release": Engine.Release(arg); break;
            case "key": Engine.PressKey(Enum.Parse<KeyCode>(arg)); break;
            // A third word becomes the method's single int argument; without one, the method is
            // invoked with no arguments.
            case "click": Click(arg, words.Length > 2 ? int.Parse(words[2]) : (int?)null); break;
            case "open": Find(arg).SetActive(true); break;
            case "close": Find(arg).SetActive(false); break;
            case "show": Show(); break;
            default: Console.WriteLine("commands: wait SECONDS, press/release BUTTON, key KEY, click Type.Method [number], open/close NAME, show"); break;
        }
    }

    /// <summary>
    /// Takes the first object with exactly that name, active or not, and throws when there is none.
    /// </summary>
    static GameObject Find(string name) => Engine.Objects.First(g => g.name == name);

    /// <summary>What a UI button's click does: calls the public method on the object holding that component.</summary>
    public static void Click(string target, int? number = null)
    {
        // The target is Type.Method: the component's class name, then a public method. With no
        // dot, or no such public method, this throws and Main reports not understood.
        var parts = target.Split('.');
        var component = Engine.Objects.SelectMany(g => g.components).First(c => c.GetType().Name == parts[0]);
        try
        {
            component.GetType().GetMethod(parts[1]).Invoke(component, number == null ? null : new object[] { number.Value });
        }
        catch (TargetInvocationException ex)
        {
            Console.WriteLine(ex.InnerException);
        }
    }

    static void Show()
    {
        foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
        {
            // Unknown component kinds give null; nulls and empty strings are dropped before
            // joining.
            var parts = g.components.Select(c => c switch
            {
                Text t => "text \"" + t.text.Replace("\n", " ") + "\"",
                Image i => "fill " + i.fillAmount.ToString("F2", CultureInfo.InvariantCulture) + " " + i.color,
                Animation a => "plays " + (a.Playing ?? "nothing"),
                Animator a => string.Join(" ", a.flags.Select(f => f.Key + "=" + f.Value)),
                AudioSource s => s.enabled ? "sound on" : "sound off",
                _ => null,
            }).Where(p => !string.IsNullOrEmpty(p));
            // Scale is printed only when it is not (1, 1, 1).
            string scale = g.transform.localScale.Equals(Vector3.one) ? "" : " scale " + g.transform.localScale;
            Console.WriteLine(g.name + " " + g.transform.position + scale + " " + string.Join(", ", parts));
        }
    }
}
