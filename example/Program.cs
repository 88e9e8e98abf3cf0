// The start: plays the engine's host and a player's taps through one session, from the menu through
// level 1 to the next level unlocked, printing after each step what the screen shows. Collisions and
// triggers reach the scripts through SendMessage, as the physics engine would hand them on.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        Scenes.Register();
        Application.LoadLevel("playscreen");
        // LoadLevel only marks the scene as pending. Run(0.2f) runs two frames of 0.1 s: the first
        // ends by building the menu scene, and the second calls Start on the new scripts.
        Scenes.Run(0.2f);
        Show("The game starts on the menu");
        Scenes.playScreen.play();
        Show("Tap Play");
        Scenes.busSelection.BusSelect();
        Show("Pick the vehicle");
        Scenes.levels.Level1();
        Show("Tap Level 1");
        // This runs about 22 frames of 0.1 s (while t is below 2.19), which puts the clock past
        // two seconds.
        Scenes.Run(2.2f);
        Show("Two seconds later");
        Scenes.manage.instremove();
        Scenes.Run(3);
        Show("Dismiss the instructions and drive for three seconds");
        var point = Scenes.gamePoint;
        var stages = new Action[] { point.lvlone1, point.lvlone2, point.lvlone3, point.lvlone4, point.lvlone5 };
        for (int stage = 1; stage <= 5; stage++)
        {
            // FindWithTag sees only active objects, so the stop zone tagged lvl11 to lvl15 must
            // still be active here, or GetComponent is called on null.
            var zone = GameObject.FindWithTag("lvl1" + stage).GetComponent<Collider>();
            point.gameObject.SendMessage("OnTriggerEnter", zone);
            // Stay sends OnTriggerStay for about 61 frames (t from 0 through 6) and stops sending
            // once the zone's object turns inactive.
            Scenes.Stay(point.gameObject, zone, 6);
            Show("Stand still in stop zone lvl1" + stage + " for six seconds");
            // stages[stage - 1] is the button handler for this zone: stage 1 calls lvlone1.
            stages[stage - 1]();
            point.gameObject.SendMessage("OnTriggerExit", zone);
            Scenes.Run(0.1f);
            Show("Tap the stage " + stage + " button and drive off");
        }
        Scenes.pauseSetting.NextButton();
        Scenes.Run(0.2f);
        Show("Tap Next");
    }

    static void Show(string step)
    {
        Console.WriteLine("== " + step);
        Console.WriteLine("   canvases: " + Names(Scenes.canvases.Where(c => c.enabled).Select(c => c.gameObject)));
        Console.WriteLine("   shown: " + Names(Scenes.made.Where(g => g.activeSelf)));
        // Scene 0 is playscreen, the first one registered. Any other loaded scene is treated as
        // the level scene, where gamePoint and manage are set.
        if (Application.loadedLevel == 0)
            Console.WriteLine("   unlocked level buttons: " + Names(Scenes.levels.btn.Where(b => b.GetComponent<Button>().interactable)));
        else
            Console.WriteLine("   clock: " + Scenes.gamePoint.timing.text + ", truck at " + Scenes.manage.truck.transform.localPosition);
        // The Admob instance is static, so its banner set outlives scene loads.
        Console.WriteLine("   LevelNumber: " + PlayerPrefs.GetInt("LevelNumber") + ", ads up: " + Names(admob.Admob.Instance().banners));
    }

    static string Names(IEnumerable<GameObject> objects) { return Names(objects.Select(g => g.name)); }
    /// <summary>
    /// An empty sequence prints as none.
    /// </summary>
    static string Names(IEnumerable<string> names) { return names.Any() ? string.Join(", ", names) : "none"; }
}
