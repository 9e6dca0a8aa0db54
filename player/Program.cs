// The start: does the engine's part for the game's scripts. It builds each scene in code when it
// loads, runs frames on the engine stand-in's game clock and takes typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Engine.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Preloader");
        Engine.Wait(0);
        string line;
        while (!Engine.Closed && (line = Console.ReadLine()) != null) Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        if (!Engine.Closed) Engine.Close();
    }

    static void Run(string[] words)
    {
        string command = words.Length == 0 ? "" : words[0];
        GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        if ((command == "click" && words.Length == 2 || command == "send" && words.Length == 3) && target == null)
            Console.WriteLine("error: no object " + words[1]);
        else if (command == "show" && words.Length == 1)
        {
            Engine.Frame();
            Show();
        }
        else if (command == "click" && words.Length == 2)
        {
            Engine.StartPending();
            EventSystem.current.Click(target);
            Engine.Frame();
        }
        else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            Engine.KeyReleased = key;
            Engine.Frame();
        }
        else if (command == "wait" && words.Length == 2 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds) && seconds >= 0)
            Engine.Wait(seconds);
        else if (command == "send" && words.Length == 3)
        {
            target.SendMessage(words[2]);
            Engine.Frame();
        }
        else if (command == "pause" && words.Length == 1)
        {
            Engine.Pause();
            Engine.Frame();
        }
        else if (command == "quit" && words.Length == 1)
            Engine.Close();
        else if (words.Length > 0)
            Console.WriteLine("error: unknown command " + string.Join(" ", words));
    }

    static void Show()
    {
        Console.WriteLine("== " + SceneManager.GetActiveScene().name + " ==");
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var parts = new List<string>();
            var text = o.GetComponent<Text>();
            if (text != null && text.enabled) parts.Add("text \"" + text.text.Replace("\n", " / ") + "\"");
            var image = o.GetComponent<Image>();
            if (image != null) parts.Add("sprite " + (image.sprite == null ? "none" : image.sprite.name));
            var button = o.GetComponent<Button>();
            if (button != null) parts.Add(button.enabled && button.interactable ? "takes clicks" : "takes no click");
            var audio = o.GetComponent<AudioSource>();
            if (audio != null) parts.Add(audio.isPlaying ? "playing" : "not playing");
            Console.WriteLine("  " + PathOf(o) + (parts.Count > 0 ? ": " + string.Join(", ", parts) : ""));
        }
        Console.WriteLine("  sound paused: " + (AudioListener.pause ? "yes" : "no"));
    }

    static string PathOf(GameObject o) => o.parent == null ? o.name : PathOf(o.parent) + "/" + o.name;
}

/// <summary>Builds each scene's objects, with their components, fields and button handlers.</summary>
public static class Scenes
{
    const string ShareLine = "Test your memory with this game";

    public static void Build(string name)
    {
        Console.WriteLine("Scene: " + name);
        bool level = Regex.IsMatch(name, @"^Main\d*$");
        if (name != "Preloader" && name != "Home" && name != "Summary" && !level) return;
        new GameObject("Ads").AddComponent<CheckScene>();
        new GameObject("Notifications").AddComponent<NotifScript>();
        if (name == "Preloader") new GameObject("AdManager").AddComponent<AdManager>();
        if (name == "Home") Home();
        if (name == "Summary") Summary();
        if (level) Level(name);
    }

    static void Home()
    {
        new GameObject("Back").AddComponent<StartAppBackPlugin>();
        var music = Audio("Music");
        music.AddComponent<PlayAudio>().Addmusic = music;
        var toggle = new GameObject("MusicToggle");
        var icon = toggle.AddComponent<Image>();
        var addMusic = Clickable<AddMusic>(toggle, s => s.ToggleMusic);
        addMusic.imageMusic = icon;
        addMusic.Addmusic = music;
        var click = Audio("Click");
        var play = new GameObject("Play");
        Clickable<ButtonSound>(play, s => s.PlayButtonClick).ButtonClick = click;
        Clickable<LoadHome>(play, s => s.OnPlayClick);
        Clickable<MoreApps>(new GameObject("MoreApps"), s => s.GoToMoreApps);
        Clickable<PressedRateButton>(new GameObject("Rate"), s => s.PressedRate);
        Clickable<ShareScript>(new GameObject("Share"), s => s.ShareLink).mensaje = ShareLine;
        Clickable<CloseGame>(new GameObject("Quit"), s => s.CloseThisGame);
        Clickable<KateDressUp>(new GameObject("DressUp"), s => s.btnClick);
    }

    static void Summary()
    {
        var summary = new GameObject("Summary");
        var text = summary.AddComponent<Text>();
        text.text = "Summary";
        summary.AddComponent<LoadMessage>().Summary = text;
        Clickable<LoadHome>(new GameObject("Restart"), s => s.OnRestartClick);
        Clickable<ShareScript>(new GameObject("Share"), s => s.ShareLink).mensaje = ShareLine;
        new GameObject("Back").AddComponent<LoadPreviousScene>();
    }

    /// <summary>Main takes GenerateNumbers and MainN GenerateNumbersLevelN, with one tile for each butK field.</summary>
    static void Level(string name)
    {
        var type = typeof(CheckScene).Assembly.GetType(name == "Main" ? "GenerateNumbers" : "GenerateNumbersLevel" + name.Substring(4));
        if (type == null) return;
        new GameObject("GameManager").AddComponent<GameManagerScript>();
        new GameObject("CountDown").AddComponent<SetCountDown>();
        var level = new GameObject("Level").AddComponent(type);
        void Set(string field, object value) => type.GetField(field).SetValue(level, value);
        int tiles = type.GetFields().Count(f => Regex.IsMatch(f.Name, @"^but\d+$"));
        for (int k = 1; k <= tiles; k++)
        {
            var tile = new GameObject("Button" + k.ToString(tiles >= 10 ? "00" : "0"));
            Set("b" + k, tile.AddComponent<Image>());
            var button = tile.AddComponent<Button>();
            Set("but" + k, button);
            button.onClick.AddListener(Handler(level, "Button" + k + "Click"));
            button.onClick.AddListener(Handler(level, "btnClick"));
            var number = new GameObject("Number");
            number.SetParent(tile);
            Set("img" + k, number.AddComponent<Text>());
        }
        Set("message", new GameObject("Message").AddComponent<Text>());
        Set("chances", new GameObject("Chances").AddComponent<Text>());
        Set("timer", new GameObject("Timer").AddComponent<Image>());
        var next = new GameObject("Next").AddComponent<Button>();
        Set("button", next);
        var loadLevel = type.GetMethods().FirstOrDefault(m => m.Name.StartsWith("LoadLevel"));
        if (loadLevel != null) next.onClick.AddListener(Handler(level, loadLevel.Name));
        Set("wrongClick", Audio("Wrong"));
        Set("correctClick", Audio("Correct"));
        new GameObject("Back").AddComponent<LoadPreviousScene>();
    }

    static Action Handler(Component target, string method) => (Action)Delegate.CreateDelegate(typeof(Action), target, method);

    static GameObject Audio(string name)
    {
        var o = new GameObject(name);
        o.AddComponent<AudioSource>();
        return o;
    }

    /// <summary>Adds the script to the object, with a Button if it has none, and hands the script's handler to the Button.</summary>
    static T Clickable<T>(GameObject o, Func<T, Action> handler) where T : Component
    {
        var button = o.GetComponent<Button>() ?? o.AddComponent<Button>();
        var script = o.AddComponent<T>();
        button.onClick.AddListener(handler(script));
        return script;
    }
}
