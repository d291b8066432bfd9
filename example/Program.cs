// The start: loads scene 0, then reads commands from standard input (or the file named as the
// argument), one a line, '#' starting a comment. After each command one frame passes; a load
// takes two, so that the new scene has started.
//   load NAME|INDEX · click Script.Method [arg] · enter Script TAG · hit Script TAG · wait SECONDS
//   show · prefs
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Start(0);
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        for (string line = input.ReadLine(); line != null && !Engine.HasQuit; line = input.ReadLine()) Run(line);
    }

    // A fresh run with a fixed random seed: the engine reset, the build list and scene table in place,
    // scene 0 loaded.
    public static void Start(int seed)
    {
        Engine.Reset(seed);
        Engine.BuildList = Scenes.BuildList;
        Engine.Builder = Scenes.Build;
        Engine.Load(0);
    }

    public static void Run(string line)
    {
        string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string command = words[0];
        string arg = words.Length > 1 ? words[1] : null;
        if (command == "wait" && words.Length == 2)
        {
            int frames = Math.Max(1, (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Engine.FrameSeconds));
            for (int i = 0; i < frames && !Engine.HasQuit; i++) Engine.Step();
            return;
        }
        if (command == "load" && words.Length == 2)
        {
            if (int.TryParse(arg, out int index)) SceneManager.LoadScene(index);
            else SceneManager.LoadScene(arg);
            Engine.Step(); // the scene loads at the end of this frame and starts in the next
        }
        else if (command == "click" && words.Length >= 2 && arg.Contains('.')) Click(arg.Split('.')[0], arg.Split('.')[1], words.Skip(2).FirstOrDefault());
        else if ((command == "enter" || command == "hit") && words.Length == 3) Contact(command, arg, words[2]);
        else if (command == "show") Show();
        else if (command == "prefs") foreach (var kv in Engine.Prefs) Engine.Print("pref", kv.Key + " = " + kv.Value);
        else Engine.Print("host", "unknown command: " + line.Trim());
        Engine.Step();
    }

    // The first active instance of the named script, as a button or a contact reaches it.
    static Component Script(string name)
    {
        Type type = typeof(Score).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(MonoBehaviour).IsAssignableFrom(t));
        Component found = type == null ? null : Engine.Live.Where(g => g.activeInHierarchy).Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
        if (found == null) Engine.Print("host", "no active " + name + " in " + SceneManager.GetActiveScene().name);
        return found;
    }

    static void Click(string script, string method, string arg)
    {
        Component target = Script(script);
        if (target == null) return;
        MethodInfo m = target.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
        if (m == null)
        {
            Engine.Print("host", "no button " + script + "." + method + (arg == null ? "" : " with an argument"));
            return;
        }
        object[] args = arg == null ? null : new[] { Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
        try
        {
            m.Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            Engine.Print("error", script + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }

    // A body with the tag, the newest live one or a new one, meets the object holding the script.
    static void Contact(string kind, string script, string tag)
    {
        Component target = Script(script);
        if (target == null) return;
        GameObject body = Engine.Live.LastOrDefault(g => g.tag == tag) ?? new GameObject(tag) { tag = tag };
        if (kind == "enter") Engine.Trigger(target.gameObject, body);
        else Engine.Collide(target.gameObject, body);
    }

    static void Show()
    {
        Engine.Print("shown", "scene " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
        foreach (Text text in Engine.Live.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Text>()).Where(t => t != null))
            Engine.Print("shown", text.name + ": " + text.text);
    }
}
