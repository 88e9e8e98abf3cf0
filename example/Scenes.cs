// The host's part of the scenes that the scripts load by name: what Unity's scene files and build
// settings would hold. The references that the scripts share point at the same object; every other
// inspector reference to an object or an engine component is a blank placeholder (the art is missing): an
// inactive object, or a component on an object of its own, a canvas disabled until a script shows it.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The loaded scene's placeholder objects and canvases, for the host to show.</summary>
    public static readonly List<GameObject> made = new List<GameObject>();
    public static readonly List<Canvas> canvases = new List<Canvas>();
    public static PlayScreen playScreen;
    public static Bus_Selection busSelection;
    public static Levels levels;
    public static manage manage;
    public static GamePoint gamePoint;
    public static PauseSetting pauseSetting;

    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        { "levels", 20 }, { "instructions", 11 }, { "PathDummies", 4 }, { "tanks", 4 },
        { "dumbef", 4 }, { "dumafter", 4 }, { "dumbef1", 4 }, { "dumafter1", 4 }
    };

    public static void Register()
    {
        Application.RegisterScene("playscreen", PlayScreenScene);
        Application.RegisterScene("armybridge", ArmyBridgeScene);
        // The loading screen on the way back to the menu (PauseSetting.MainMenu): no objects, on to the menu.
        Application.RegisterScene("loading", () => Application.LoadLevel("playscreen"));
    }

    /// <summary>Runs frames of a tenth of a second for that long.</summary>
    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds - 0.01f; t += 0.1f) Application.RunFrame(0.1f);
    }

    /// <summary>Plays physics for a body standing in a trigger: a stay each frame, for that long, as long
    /// as the trigger is active.</summary>
    public static void Stay(GameObject body, Collider trigger, float seconds)
    {
        for (float t = 0; t <= seconds; t += 0.1f)
        {
            if (trigger.gameObject.activeSelf) body.SendMessage("OnTriggerStay", trigger);
            Application.RunFrame(0.1f);
        }
    }

    static void PlayScreenScene()
    {
        made.Clear();
        canvases.Clear();
        var menu = new GameObject("menu");
        playScreen = Wire(menu.AddComponent<PlayScreen>());
        // The vehicle selection lies under the start canvas.
        playScreen.TruckCanvas.enabled = true;
        busSelection = menu.AddComponent<Bus_Selection>();
        busSelection.LevelCanvas = playScreen.LevelCanvas;
        busSelection.playscreen = playScreen.TruckCanvas;
        busSelection.button = playScreen.button;
        Wire(busSelection);
        levels = menu.AddComponent<Levels>();
        levels.loading = playScreen.LoadingCanvas;
        levels.button = playScreen.button;
        // Level buttons 2 to 20 and their lock icons are on screen; the buttons are locked.
        levels.btn = Enumerable.Range(0, 19).Select(i => new GameObject("btn[" + i + "]")).ToArray();
        levels.loc = Enumerable.Range(0, 19).Select(i => new GameObject("loc[" + i + "]")).ToArray();
        foreach (var button in levels.btn) button.AddComponent<Button>().interactable = false;
    }

    static void ArmyBridgeScene()
    {
        made.Clear();
        canvases.Clear();
        manage = Wire(new GameObject("manage").AddComponent<manage>());
        var car = new GameObject("car") { tag = "Player" };
        car.AddComponent<Rigidbody>();
        car.AddComponent<RCC_CarControllerV3>();
        gamePoint = car.AddComponent<GamePoint>();
        gamePoint.levelManager = manage;
        gamePoint.truck = manage.truck;
        gamePoint.tank = manage.tank;
        gamePoint.rcccam1 = manage.rcccam;
        gamePoint.rcccam2 = manage.rcccam2;
        Wire(gamePoint);
        pauseSetting = Wire(new GameObject("pause").AddComponent<PauseSetting>());
        foreach (var zone in new[] { "lvl11", "lvl12", "lvl13", "lvl14", "lvl15" })
            new GameObject(zone) { tag = zone }.AddComponent<BoxCollider>().isTrigger = true;
    }

    /// <summary>Gives each empty reference of the script to an object or engine component a placeholder.</summary>
    public static T Wire<T>(T script) where T : Component
    {
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) != null) continue;
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Placeholder(field.Name));
            else if (field.FieldType == typeof(GameObject[]))
            {
                int length;
                if (!lengths.TryGetValue(field.Name, out length)) length = 5;
                field.SetValue(script, Enumerable.Range(0, length).Select(i => Placeholder(field.Name + "[" + i + "]")).ToArray());
            }
            else if (typeof(Component).IsAssignableFrom(field.FieldType) && !typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
            {
                var holder = new GameObject(field.Name);
                var component = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(holder, null);
                var canvas = component as Canvas;
                if (canvas != null)
                {
                    canvas.enabled = false;
                    canvases.Add(canvas);
                }
                field.SetValue(script, component);
            }
        }
        return script;
    }

    static GameObject Placeholder(string name)
    {
        var placeholder = new GameObject(name);
        placeholder.SetActive(false);
        made.Add(placeholder);
        return placeholder;
    }
}
