// The example host, in Unity's place: lays out both scenes in code, runs their frames and hands on the user's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// Index of the loaded scene, 0 for the form and 1 for the timer; Run and Show choose their
    /// commands and their layout by it.
    /// </summary>
    private int scene;
    /// <summary>
    /// Every MonoBehaviour that Add created for the current scene, in the order it was added, which
    /// is the order in which Call runs Start and Update.
    /// </summary>
    private List<MonoBehaviour> scripts;
    /// <summary>
    /// Scripts whose Start has been called; a script on an inactive object is not put here, so it
    /// gets its Start once its object becomes active.
    /// </summary>
    private HashSet<MonoBehaviour> started;
    // Scene 0, the form: team 1's, then team 2's
    private GameObject[] sections, swatches, pickers;
    private InputField[] names;
    private ShowColourPicker[] showPickers;
    private HideColourPicker[] hidePickers;
    private GameObject startButton;
    private TransferDataToNextScene transfer;
    // Scene 1, the timer
    private TimerAndTeamsAndBackground timer;
    private PauseButtonToggle pauseToggle;
    private LoadStoredTeams header;

    /// <summary>
    /// Prints the first screen, then answers each line read from the console until input ends.
    /// </summary>
    public static void Main()
    {
        Host host = new Host();
        Console.WriteLine(host.Show());
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(host.Run(line));
    }

    public Host()
    {
        // A thirty-second of a second is exact in binary, so the wait loop subtracts it without
        // drift: wait 1 runs exactly 32 frames, and wait 9.5 runs 304.
        Time.deltaTime = 1f / 32; // 32 frames a second
        // Routes SceneManager.LoadScene calls from the scripts to Load, so a script can swap the
        // scene in the middle of a command.
        SceneManager.sceneLoader = Load;
        Load(0);
        // Runs Start before the first Show, so the opening screen already reflects whatever the
        // scripts' Start sets.
        StartScripts();
    }

    /// <summary>
    /// Fresh lists drop the previous scene's scripts, so they get no further Start or Update calls;
    /// its objects are simply left unreferenced.
    /// </summary>
    private void Load(int index)
    {
        scene = index;
        scripts = new List<MonoBehaviour>();
        started = new HashSet<MonoBehaviour>();
        if (scene == 0)
            LayOutForm();
        else
            LayOutTimer();
    }

    /// <summary>
    /// Without a target object, each component gets a new object of its own; only MonoBehaviours
    /// are registered, because only they take Start and Update.
    /// </summary>
    private T Add<T>(GameObject gameObject = null) where T : Component, new()
    {
        T component = (gameObject ?? new GameObject()).AddComponent<T>();
        if (component is MonoBehaviour script)
            scripts.Add(script);
        return component;
    }

    /// <summary>
    /// Builds the form, with index 0 for team 1; the sections, pickers and start button are bare
    /// objects whose activeSelf Run uses to refuse commands and Show uses to print hidden parts.
    /// </summary>
    private void LayOutForm()
    {
        GameObject root = new GameObject();
        Add<ForcePortrait>(root);
        SetatStart setAtStart = Add<SetatStart>(root);
        transfer = Add<TransferDataToNextScene>(root);
        startButton = new GameObject();
        sections = new[] { new GameObject(), new GameObject() };
        pickers = new[] { new GameObject(), new GameObject() };
        names = new[] { Add<InputField>(), Add<InputField>() };
        swatches = new[] { Add<Renderer>().gameObject, Add<Renderer>().gameObject };
        showPickers = new[] { Add<ShowColourPicker>(), Add<ShowColourPicker>() };
        hidePickers = new[] { Add<HideColourPicker>(), Add<HideColourPicker>() };
        for (int n = 0; n < 2; n++)
        {
            names[n].textComponent = Add<Text>();
            Add<ColorPickerTester>(swatches[n]);
            // Pickers start inactive, so colour and done are refused until something activates the
            // picker.
            pickers[n].SetActive(false);
            // Each team's show and hide scripts are handed the other team's section, and all four
            // share the one start button.
            showPickers[n].otherTeam = hidePickers[n].otherTeam = sections[1 - n];
            showPickers[n].startButton = hidePickers[n].startButton = startButton;
        }
        setAtStart.Team1 = names[0];
        setAtStart.Team2 = names[1];
        // The same swatch objects go to both scripts, so a colour assigned on a swatch is what
        // both of them read.
        setAtStart.Colour1 = transfer.Colour1 = swatches[0];
        setAtStart.Colour2 = transfer.Colour2 = swatches[1];
        // The Text's object rather than the InputField is handed on, because the typed text is
        // stored in the Text component.
        transfer.Team1 = names[0].textComponent.gameObject;
        transfer.Team2 = names[1].textComponent.gameObject;
    }

    private void LayOutTimer()
    {
        GameObject root = new GameObject();
        Add<ForceLandscape>(root);
        Add<BackButtonPressed>(root);
        timer = Add<TimerAndTeamsAndBackground>(root);
        pauseToggle = Add<PauseButtonToggle>(root);
        header = Add<LoadStoredTeams>(root);
        timer.OnScreenTimer = Add<Text>();
        // The clock starts as the text 4:00; Show prints this text as it stands.
        timer.OnScreenTimer.text = "4:00";
        timer.TeamName = Add<Text>();
        timer.Background = Add<Renderer>().gameObject;
        timer.audioSource = Add<AudioSource>();
        timer.BeepNoise1 = new AudioClip { name = "Beep1" };
        timer.BeepNoise2 = new AudioClip { name = "Beep2" };
        pauseToggle.PauseButton = Add<Button>();
        // The button's Image and PlayImage hold the same Sprite, so Show prints Play until the
        // sprite is changed.
        Add<Image>(pauseToggle.PauseButton.gameObject).sprite = pauseToggle.PlayImage = new Sprite { name = "Play" };
        pauseToggle.PauseImage = new Sprite { name = "Pause" };
        header.Team1 = Add<Text>().gameObject;
        header.Team2 = Add<Text>().gameObject;
        header.Background1 = Add<Renderer>().gameObject;
        header.Background2 = Add<Renderer>().gameObject;
    }

    /// <summary>
    /// Looks up the method by name among non-public instance methods only, so a public Start or
    /// Update is never called; scripts without the method are skipped by the null check.
    /// </summary>
    private void Call(string method, Func<MonoBehaviour, bool> which)
    {
        // The activeSelf test runs before which, so the filter is never applied to scripts on
        // inactive objects.
        foreach (MonoBehaviour script in scripts.Where(script => script.gameObject.activeSelf && which(script)))
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    /// <summary>
    /// HashSet.Add returns true only the first time, so each script's Start runs at most once per
    /// scene load.
    /// </summary>
    private void StartScripts() { Call("Start", started.Add); }

    // One frame: Start once, then Update, on the scripts of active objects
    private void Frame()
    {
        // Start comes first, so a script activated during the previous frame gets Start before its
        // first Update.
        StartScripts();
        Call("Update", script => true);
    }

    // Hands on one command; answers with what the screen shows after it
    public string Run(string line)
    {
        // The second word is a 1-based team number: "type 2 Blues" gives n = 1, and a missing or
        // non-numeric word leaves 0, so n = -1.
        string[] words = line.Split(' ');
        int.TryParse(words.ElementAtOrDefault(1), out int n);
        n--;
        (GameObject control, Action input) command = (scene, words[0]) switch
        {
            (0, "type") => (sections[n], () => { names[n].text = string.Join(" ", words.Skip(2)); }),
            (0, "pick") => (sections[n], () => showPickers[n].onClickMove(pickers[n])),
            (0, "colour") => (pickers[n], () => swatches[n].GetComponent<ColorPickerTester>().AssignColor(
                new Color(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4])))),
            (0, "done") => (pickers[n], () => hidePickers[n].onClickMove(pickers[n])),
            (0, "start") => (startButton, transfer.LaunchNextScene),
            (1, "pause") => (timer.gameObject, () => { pauseToggle.ClickButton(); timer.StopStartTimer(); }),
            (1, "tap") => (timer.gameObject, () => { timer.FullScreenClick(); pauseToggle.ChangeTeamButton(); }),
            (1, "wait") => (timer.gameObject, () => { for (float left = float.Parse(words[1]); left > 0; left -= Time.deltaTime) Frame(); }),
            (1, "back") => (timer.gameObject, () => { Input.escapeHeld = true; Frame(); Input.escapeHeld = false; }),
            _ => (null, null)
        };
        // Covers both unknown words and commands that belong to the other scene.
        if (command.input == null)
            return words[0] + " is not on this screen";
        if (!command.control.activeSelf)
            return words[0] + ": that control is hidden";
        command.input();
        // Starts scripts that the input activated or that a newly loaded scene created, so Show
        // sees what their Start sets.
        StartScripts();
        return Show();
    }

    private static string Team(GameObject name, GameObject background)
    {
        // Prints the name in quotes and the renderer's _Color, for example 'Reds' on RGBA(1, 0, 0,
        // 1).
        return $"'{name.GetComponent<Text>().text}' on {background.GetComponent<Renderer>().material.GetColor("_Color")}";
    }

    /// <summary>
    /// Joins the parts with " | ": the timer's orientation, current team, clock, pause sprite and
    /// header, or the form's two team parts followed by Start while the button is active.
    /// </summary>
    public string Show()
    {
        string shown = Screen.orientation.ToString();
        if (scene == 1)
            return $"{shown} | {Team(timer.TeamName.gameObject, timer.Background)} | {timer.OnScreenTimer.text}"
                + (timer.OnScreenTimer.color.Equals(Color.red) ? " red" : "") + $" | {pauseToggle.PauseButton.GetComponent<Image>().sprite.name}"
                + $" | header {Team(header.Team1, header.Background1)}, {Team(header.Team2, header.Background2)}";
        for (int n = 0; n < 2; n++)
            shown += (sections[n].activeSelf ? " | " + Team(names[n].textComponent.gameObject, swatches[n]) : " | hidden")
                + (pickers[n].activeSelf ? " | picker open" : "");
        return shown + (startButton.activeSelf ? " | Start" : "");
    }
}
