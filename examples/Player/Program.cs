// The host's part of the start: makes the first scene's object (UpdateUILogic and the UI root it
// needs), runs the engine stand-in's frames and takes a person's typed actions:
//   frames N | click PATH | type PATH TEXT | screen | quit
// from standard input, or from the file named on the command line.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        // The first scene is not shipped: its objects are scene placeholders, wired up as the
        // scene would have them, with UpdateUILogic's fields set before its Awake.
        GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
        uiRoot.AddComponent<UIRoot>();
        GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
        scene.transform.SetParent(uiRoot.transform);
        scene.SetActive(false);
        UpdateUILogic update = scene.AddComponent<UpdateUILogic>();
        update.m_UIRoot = uiRoot.transform;
        scene.SetActive(true);
        EngineHost.RunFrames(1);

        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            string[] parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            Console.WriteLine("> " + line);
            switch (parts[0])
            {
                case "frames": EngineHost.RunFrames(int.Parse(parts[1])); break;
                case "click": EngineHost.Click(parts[1]); EngineHost.RunFrames(1); break;
                case "type": EngineHost.Type(parts[1], parts.Length > 2 ? parts[2] : ""); EngineHost.RunFrames(1); break;
                case "screen": Console.Write(EngineHost.Screen()); break;
                case "quit": return 0;
                default: Console.WriteLine("unknown action: " + parts[0]); break;
            }
        }
        return 0;
    }
}
