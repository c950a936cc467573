// The host's part of the start: makes the first scene's object (UpdateUILogic and the UI root it
// needs), runs the engine stand-in's frames and takes a person's typed actions:
//   frames N | click PATH [WORDS] | drag PATH DX DY FRAMES | tap X Z | type PATH TEXT | screen | pos PATH | quit
// from standard input, or from the file named on the command line.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        // Frames pass at the wall clock's pace, as in a player, so the server's replies arrive
        // within the frames asked for.
        EngineHost.RealTime = true;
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
            string[] parts = line.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            string rest = parts.Length > 1 ? parts[1].Trim() : "";
            Console.WriteLine("> " + line);
            try
            {
                switch (parts[0])
                {
                    case "frames": EngineHost.RunFrames(int.Parse(rest)); break;
                    case "click":
                        // "click PATH WORDS" taps those words of PATH's label (a link in a chat line).
                        int end = rest.Length;
                        while (end > 0 && EngineHost.Find(rest.Substring(0, end)) == null) end = rest.LastIndexOf(' ', end - 1);
                        if (end > 0 && end < rest.Length) UICamera.Click(EngineHost.Find(rest.Substring(0, end)), rest.Substring(end + 1));
                        else EngineHost.Click(rest);
                        EngineHost.RunFrames(1);
                        break;
                    case "drag":
                        // Press PATH, move the finger by DX DY pixels, hold it FRAMES frames, release.
                        string[] d = rest.Split(' ');
                        int n = d.Length;
                        EngineHost.Drag(string.Join(" ", d, 0, n - 3), new Vector2(float.Parse(d[n - 3]), float.Parse(d[n - 2])), int.Parse(d[n - 1]));
                        EngineHost.RunFrames(1);
                        break;
                    case "tap":
                        // A tap on the screen where the main camera sees the ground point X Z.
                        string[] xz = rest.Split(' ');
                        if (Camera.main == null) throw new ArgumentException("no main camera");
                        EngineHost.Tap(Camera.main.WorldToScreenPoint(new Vector3(float.Parse(xz[0]), 0f, float.Parse(xz[1]))));
                        break;
                    case "type":
                        // Paths may hold spaces ("UI Root/..."): the path is the shortest start of the
                        // rest that names an object, the text what follows it.
                        int cut = rest.IndexOf(' ');
                        while (cut > 0 && EngineHost.Find(rest.Substring(0, cut)) == null) cut = rest.IndexOf(' ', cut + 1);
                        if (cut < 0) cut = rest.Length;
                        EngineHost.Type(rest.Substring(0, cut), rest.Substring(Math.Min(cut + 1, rest.Length)));
                        EngineHost.RunFrames(1);
                        break;
                    case "screen": Console.Write(EngineHost.Screen()); break;
                    case "pos":
                        GameObject at = EngineHost.Find(rest);
                        if (at == null) throw new ArgumentException("no object at " + rest);
                        Console.WriteLine(rest + " at " + at.transform.position);
                        break;
                    case "quit":
                        // As closing the player's window: the game is asked (Application.wantsToQuit) and
                        // may refuse, showing its exit window; the play ends once it agrees.
                        Application.Quit();
                        EngineHost.RunFrames(1);
                        break;
                    default: Console.WriteLine("unknown action: " + parts[0]); break;
                }
            }
            catch (ArgumentException e)
            {
                // A path that names no object: the person is told and the game runs on.
                Console.WriteLine(e.Message);
            }
            if (Application.quitRequested) return 0;
        }
        return 0;
    }
}
