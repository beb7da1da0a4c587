// The console host: it does the engine's part for the game's screens. It builds what outlives a
// scene load once, builds the menu scene at start and on LoadScene(0) and the race scene on a
// "Play..." scene, reads one command a line, and after each prints what the stand-ins said and
// what the visible screens show. README lists the commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Collects log lines and notices until Flush returns and clears them, so each printout holds
    /// only what one command produced.
    /// </summary>
    static readonly StringBuilder output = new StringBuilder();
    /// <summary>
    /// The current scene's screens in build order. Each build clears it, and Shown and Flush look
    /// only here.
    /// </summary>
    static readonly List<ViewMono> views = new List<ViewMono>();
    /// <summary>
    /// Field names whose parts start inactive; every other part starts active.
    /// </summary>
    static readonly string[] hiddenParts = { "load", "imgRate" };
    /// <summary>
    /// Set by the sceneLoaded handler and consumed by Run, so a scene is built only after the
    /// command that loaded it has returned.
    /// </summary>
    static Scene? pending;
    /// <summary>
    /// Keeps a second Start from adding the handlers again, which would append each log line twice.
    /// </summary>
    static bool hooked;
    /// <summary>
    /// Picks the race status line in Flush; only BuildRace sets it.
    /// </summary>
    static bool race;
    /// <summary>
    /// Set through Application.quitting; Main stops reading once it is true.
    /// </summary>
    public static bool quit;

    public static void Main()
    {
        Console.Write(Start());
        string line;
        // Ends on quit, or when input runs out and ReadLine returns null.
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Blank lines get no echo and no printout.
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            Console.Write(Run(line));
        }
    }

    /// <summary>
    /// Builds what is kept across scenes, then the menu scene, and returns what is printed.
    /// </summary>
    public static string Start()
    {
        if (!hooked)
        {
            Application.logMessageReceived += line => output.AppendLine(line);
            Application.quitting += () => quit = true;
            SceneManager.sceneLoaded += scene => pending = scene;
            hooked = true;
        }
        // The managers go in before BuildMenu, since Screen sizes array parts from
        // MapManager.Instance.mapList and BuildRace names the car from
        // CarManager.Instance.currentCar.
        var kept = new GameObject("Kept");
        kept.AddComponent<SetManager>();
        kept.AddComponent<SoundManager>();
        kept.AddComponent<PlayerManager>();
        kept.AddComponent<MapManager>();
        kept.AddComponent<CarManager>();
        kept.AddComponent<Ads>();
        BuildMenu();
        return Flush();
    }

    /// <summary>
    /// Runs one command, builds a scene that it loaded, and returns what is printed.
    /// </summary>
    public static string Run(string line)
    {
        try
        {
            // Repeated spaces give no empty words. A bad number, a missing word or an unknown
            // event name throws, and the catch below turns it into one line, leaving the loop
            // running.
            Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }
        catch (Exception e)
        {
            output.AppendLine("exception: " + e.GetType().Name + ": " + e.Message);
        }
        // pending is cleared before building, so a scene loaded during a build is caught by the
        // next pass.
        while (pending != null)
        {
            var scene = pending.Value;
            pending = null;
            // Any name starting with Play builds the race; every other name builds the menu.
            if (scene.name.StartsWith("Play")) BuildRace();
            else BuildMenu();
        }
        return Flush();
    }

    static void Do(string[] w)
    {
        // The first word is a command, or else a screen's name followed by an event.
        switch (w[0])
        {
            case "win":
                OverViewPresenter.Instance.Show(true);
                break;
            case "lose":
                OverViewPresenter.Instance.Show(false);
                break;
            case "timeover":
                OverViewPresenter.Instance.Show(false, true);
                break;
            case "figures":
                // figures takes four words: score, distance and time as floats, then coins as an
                // int, e.g. "figures 1200 3.5 90 40".
                OverViewPresenter.Instance.UpdateOverInfo(new OverArgs { score = float.Parse(w[1]), distance = float.Parse(w[2]), time = float.Parse(w[3]), coins = int.Parse(w[4]) });
                break;
            case "promote":
                PopularizeViewPresenter.Instance.ShowPanel();
                break;
            case "close":
                // close ends the interstitial that InterstitialAd.Shown holds, or notes that there
                // is none.
                if (InterstitialAd.Shown == null) output.AppendLine("no ad is shown");
                else InterstitialAd.Shown.Close();
                break;
            case "hide":
                // A screen's close button, wired to its HidePanel.
                Shown(w[1])?.HidePanel();
                break;
            default:
                // For example "map next 2" finds the shown map screen and sends ViewEvent.Next
                // with 2, with the event name matched ignoring case. A screen that is not shown
                // gets only the notice from Shown.
                Shown(w[0])?.Send(Enum.Parse<ViewEvent>(w[1], true), w.Length > 2 ? (object) int.Parse(w[2]) : null);
                break;
        }
    }

    static ViewMono Shown(string name)
    {
        // Only an active screen matches, so a built but hidden one reports that it is not shown.
        var view = views.FirstOrDefault(v => v.name == name && v.gameObject.activeSelf);
        if (view == null) output.AppendLine(name + " is not shown");
        return view;
    }

    static void BuildMenu()
    {
        // The previous scene's screens are dropped from the list, so commands reach only the new
        // scene.
        views.Clear();
        race = false;
        var scene = new GameObject("Menu");
        scene.AddComponent<GameMgr>();
        scene.AddComponent<UIAnimation>();
        Screen<CarsView, CarsViewPresenter>();
        Screen<MapView, MapViewPresenter>();
        Screen<SetView, SetViewPresenter>();
        Screen<ShareView, ShareViewPresenter>();
        Screen<TipView, TipViewPresenter>();
        Screen<PopularizeView, PopularizeViewPresenter>();
        // Last, since it opens the car screen.
        Screen<MenuView, MenuViewPresenter>();
    }

    static void BuildRace()
    {
        views.Clear();
        race = true;
        var scene = new GameObject("Race");
        var mgr = scene.AddComponent<GameMgr>();
        // One camera and four points, indexed 0 to 3 by GameMgr.SetCameraParent; Flush prints the
        // camera's parent name.
        mgr.raceCamera = new GameObject("Camera").transform;
        mgr.cameraParents = Enumerable.Range(0, 4).Select(i => new GameObject("CameraPoint" + i).transform).ToArray();
        // The car is named after CarManager's current car, so Start must have built the kept
        // managers first.
        var car = new GameObject(CarManager.Instance.currentCar.name);
        mgr.lineCarControl = car.AddComponent<LineCarControl>();
        mgr.lineCarControl.mirrors = new GameObject("Mirrors");
        mgr.lineCarControl.lineCarAudio = car.AddComponent<LineCarAudio>();
        mgr.lineCarControl.lineCarAudio.source = car.AddComponent<AudioSource>();
        // Controllers go in the order tilt, buttons, wheel, matching InputSystem's indexes 0, 1
        // and 2.
        scene.AddComponent<InputSystem>().controllers = new[] { "Tilt", "Buttons", "Wheel" }.Select(n => new GameObject(n)).ToArray();
        // The countdown is a bare behaviour whose enabled flag alone matters: the HUD's Pause
        // clears it and Flush prints it.
        scene.AddComponent<GamePlay>().countDown = new GameObject("CountDown").AddComponent<MonoBehaviour>();
        // The screens come after GamePlay but before the Start message, since GamePlay.Start calls
        // into PauseViewPresenter and GameViewPresenter.
        Screen<GameView, GameViewPresenter>();
        Screen<PauseView, PauseViewPresenter>();
        Screen<OverView, OverViewPresenter>();
        // After every Awake, as the engine does.
        scene.SendMessage("Start");
    }

    /// <summary>
    /// A hidden screen named after its view ("map" for MapView): the view, its parts, then its presenter.
    /// </summary>
    static void Screen<TView, TPresenter>() where TView : ViewMono, new() where TPresenter : Component, new()
    {
        // The name drops View and lowers the case: MapView gives map and PopularizeView gives
        // popularize, the names that commands use.
        var go = new GameObject(typeof(TView).Name.Replace("View", "").ToLower());
        // The screen starts inactive, so Shown and Flush skip it until something activates it.
        go.SetActive(false);
        var view = go.AddComponent<TView>();
        // The parts that the scene holds: the loading cover and the rate prompt start hidden.
        foreach (var f in typeof(TView).GetFields())
        {
            if (f.FieldType == typeof(Sprite))
            {
                // A sprite carries only the field's name, e.g. currentMap.
                f.SetValue(view, new Sprite { name = f.Name });
            }
            else if (f.FieldType.IsArray)
            {
                // The career map icons, one per map, in a row.
                var parts = Array.CreateInstance(f.FieldType.GetElementType(), MapManager.Instance.mapList.Count);
                // Every array field gets one part per career map, so with eight maps each array
                // has eight elements.
                for (var i = 0; i < parts.Length; i++)
                {
                    var part = Part(f.Name + i, f.FieldType.GetElementType());
                    // Element i sits at x = i + 1, so the row starts at 1 rather than at the
                    // origin.
                    part.transform.position = new Vector3(i + 1, 0, 0);
                    parts.SetValue(part, i);
                }
                f.SetValue(view, parts);
            }
            else if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType))
            {
                // A GameObject field gets a bare object through its Transform; a component field
                // gets a new object with that component.
                var part = Part(f.Name, f.FieldType == typeof(GameObject) ? typeof(Transform) : f.FieldType);
                // For example a field named load or imgRate starts hidden, while a button or a
                // text starts active.
                part.gameObject.SetActive(!hiddenParts.Contains(f.Name));
                // A GameObject field is given the part's object, and a component field the part
                // itself.
                f.SetValue(view, f.FieldType == typeof(GameObject) ? part.gameObject : part);
            }
        }
        // The view is listed while still hidden, and the presenter is added only after every part
        // is set.
        views.Add(view);
        go.AddComponent<TPresenter>();
    }

    static Component Part(string name, Type type)
    {
        var go = new GameObject(name);
        // Every GameObject already has a Transform, so it is returned rather than added.
        return type == typeof(Transform) ? go.transform : go.AddComponent(type);
    }

    static string Flush()
    {
        // Only active screens print, in build order, each under its name in brackets.
        foreach (var view in views.Where(v => v.gameObject.activeSelf))
        {
            output.AppendLine("[" + view.name + "]");
            foreach (var f in view.GetType().GetFields())
            {
                // Texts print their text and dropdowns their value. An image array prints only the
                // elements scaled away from one, with sprite name and x scale. Buttons, images and
                // objects print only while active, with disabled buttons marked and images given
                // their position.
                var part = f.GetValue(view);
                if (part is Text) output.AppendLine("  " + f.Name + ": " + ((Text) part).text);
                else if (part is Dropdown) output.AppendLine("  " + f.Name + ": " + ((Dropdown) part).value);
                else if (part is Image[]) foreach (var (image, i) in ((Image[]) part).Select((image, i) => (image, i)).Where(p => p.image.transform.localScale != Vector3.one)) output.AppendLine("  " + f.Name + "[" + i + "]: " + image.sprite?.name + " x" + image.transform.localScale.x);
                else if (part is Button && ((Button) part).gameObject.activeSelf) output.AppendLine("  " + f.Name + (((Button) part).interactable ? "" : " (disabled)"));
                else if (part is Image && ((Image) part).gameObject.activeSelf) output.AppendLine("  " + f.Name + Where(((Image) part).transform));
                else if (part is GameObject && ((GameObject) part).activeSelf) output.AppendLine("  " + f.Name);
            }
            // Then come the lines that the view's own methods wrote.
            foreach (var line in view.shown) output.AppendLine("  " + line.Key + ": " + line.Value);
        }
        // The state line prints for the menu and the race alike.
        output.Append("game: " + GameMgr.Instance.GameState + ", time scale " + Time.timeScale);
        if (race)
        {
            var car = GameMgr.Instance.lineCarControl;
            // These race objects exist only after BuildRace, which is why race guards this.
            // controls names the first active controller, or nothing if none is active.
            output.Append(", camera " + GameMgr.Instance.raceCamera.parent?.name + ", controls " + InputSystem.inputSystem.controllers.FirstOrDefault(c => c.activeSelf)?.name
                + (car.wheelControl ? " (wheelControl)" : "") + ", mirrors " + (car.mirrors.activeSelf ? "on" : "off")
                + ", countdown " + (GamePlay.Instance.countDown.enabled ? "on" : "off") + ", engine sound " + (car.lineCarAudio.source.enabled ? "on" : "off"));
        }
        output.AppendLine();
        var printed = output.ToString();
        // Emptying the buffer here keeps this printout out of the next one.
        output.Clear();
        return printed;
    }

    static string Where(Transform t)
    {
        // A part at the origin prints no position, so only parts that have been moved show where
        // they are.
        return t.position == Vector3.zero ? "" : " at " + t.position;
    }
}
