// Stand-in for Unity's player: builds the start scene (one GameObject holding NetWebManager and Main, as the
// scene held it), runs the engine stand-in's frame loop in real time until Application.Quit, and stands in for
// mouse and keyboard with commands read from standard input:
//   click <path>        sends OnClick to the object, as NGUI's UICamera does
//   type <path> <text>  selects the UIInput (as a click into it does) and sets its value
//   key <KeyCode> [s]   presses a key and releases it after s seconds (default one frame)
//   mouse <x> <y>       moves the pointer to that screen point (pixels from the bottom left), e.g. where a hero aims
//   wait <seconds>      runs frames before the next command
//   dump [path]         prints the active objects under a path with their labels' text, sprites' names and
//                       sliders' values {v}, and the first object's world position
//   quit
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        EngineLoop.RealTime = true;
        var commands = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) commands.Add(line);
        }) { IsBackground = true }.Start();

        // the billing stand-in where RechargeTipProxy.goToRecharge starts the payment program: the ".exe" path its code
        // holds (read from the method's ldstr operands), after Application.dataPath
        var go = typeof(RechargeTipProxy).GetMethod("goToRecharge");
        byte[] il = go.GetMethodBody().GetILAsByteArray();
        string payProgram = Enumerable.Range(0, il.Length - 4).Where(i => il[i] == 0x72)
            .Select(i => { try { return go.Module.ResolveString(BitConverter.ToInt32(il, i + 1)); } catch (ArgumentException) { return null; } })
            .First(s => s != null && s.EndsWith(".exe"));
        System.IO.File.Copy(System.IO.Path.Combine(AppContext.BaseDirectory, "pay.sh"), Application.dataPath + payProgram, true);
        BattleScene.Hook();
        StartScene();
        double waitUntil = 0;
        while (!Application.isQuitRequested)
        {
            EngineLoop.Step();
            if (Time.realtimeSinceStartup < waitUntil || !commands.TryTake(out string command)) continue;
            waitUntil = Run(command.Trim(), Time.realtimeSinceStartup);
        }
    }

    /// <summary>The start scene: NetWebManager sits beside Main, which reads it in Awake.</summary>
    public static GameObject StartScene()
    {
        var root = new GameObject("Main");
        root.SetActive(false);
        root.AddComponent<NetWebManager>();
        root.AddComponent<Main>();
        root.SetActive(true);
        return root;
    }

    /// <summary>Runs one command; returns the time before which the next command waits.</summary>
    public static double Run(string command, double now)
    {
        string[] parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return now;
        GameObject target = parts.Length > 1 ? Resolve(parts[1], parts[0] != "dump") : null;
        switch (parts[0])
        {
            case "click" when target != null:
                EngineLoop.Step(); // a button the path just made is wired by its group on the next frame (UISelector.Update)
                target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                break;
            case "type" when target != null && target.GetComponent<UIInput>() != null:
                target.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver); // the click into the field
                target.GetComponent<UIInput>().value = parts.Length > 2 ? parts[2] : "";
                break;
            case "key" when parts.Length > 1 && Enum.TryParse(parts[1], out KeyCode key):
                Input.SetKey(key, true);
                double hold = parts.Length > 2 && double.TryParse(parts[2], out double held) ? held : 0;
                do EngineLoop.Step(); while (Time.realtimeSinceStartup < now + hold);
                Input.SetKey(key, false);
                break;
            case "mouse" when parts.Length > 2 && float.TryParse(parts[1], out float x) && float.TryParse(parts[2], out float y):
                Input.SetMouse(new Vector3(x, y, 0));
                break;
            case "wait" when parts.Length > 1 && double.TryParse(parts[1], out double seconds):
                return now + seconds;
            case "dump":
                if (parts.Length > 1 && target == null) goto default;
                GameObject[] roots = target != null ? new[] { target } : UnityEngine.SceneManagement.SceneManager
                    .GetActiveScene().GetRootGameObjects().Append(GameObject.Find("Main")).Distinct().ToArray();
                foreach (GameObject go in roots) Dump(go.transform, "");
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("? " + command);
                break;
        }
        return now;
    }

    /// <summary>A path from a root object, walked one part at a time; a part "name#n" is the n-th child of that name
    /// (from 1), as lists clone their rows under one name. With make, a placeholder parent makes a missing child
    /// (Transform.Find), as the prefab held it; dump makes nothing.</summary>
    static GameObject Resolve(string path, bool make)
    {
        string[] parts = path.Split('/');
        Transform t = GameObject.Find(parts[0])?.transform;
        for (int i = 1; i < parts.Length && t != null; i++)
        {
            int hash = parts[i].LastIndexOf('#'), n = 1;
            bool nth = hash > 0 && int.TryParse(parts[i][(hash + 1)..], out n);
            string name = nth ? parts[i][..hash] : parts[i];
            Transform next = t.Cast<Transform>().Where(c => c.name == name).ElementAtOrDefault(nth ? n - 1 : 0);
            t = next != null || !make || nth ? next : t.Find(name);
        }
        return t != null ? t.gameObject : null;
    }

    static void Dump(Transform t, string indent)
    {
        if (!t.gameObject.activeSelf) return;
        // GetComponents adds nothing, also on a placeholder
        UILabel label = t.GetComponents<UILabel>().FirstOrDefault();
        UISprite sprite = t.GetComponents<UISprite>().FirstOrDefault();
        UISlider slider = t.GetComponents<UISlider>().FirstOrDefault();
        Vector3 p = t.position; // the dumped object's world position on its line
        Console.WriteLine(indent + t.name + (label != null ? " \"" + label.text + "\"" : "") +
                          (sprite != null ? " [" + sprite.spriteName + "]" : "") +
                          (slider != null ? $" {{{slider.value:F2}}}" : "") +
                          (indent.Length == 0 ? $" at ({p.x:F2}, {p.y:F2})" : ""));
        foreach (Transform c in t) Dump(c, indent + "  "); // childCount would make a placeholder's template row
    }
}
