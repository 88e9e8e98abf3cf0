/*
 * Checks each level-object script on its own, with no scene loaded. The objects are built by hand
 * with Make, Zone and AddComponent, and trigger, collision and particle messages are sent
 * directly. The scripts covered are door opening, hitching implements, turning the bridge,
 * level-button zones, the plough and blade animators, the delayed road, counting spray hits and a
 * cube that follows a trail. Fields such as doorbtn and hallButton are read straight after
 * Scenes.Wire, so the tests rely on Wire having supplied those objects.
 */
using UnityEngine;
using Xunit;

/// <summary>The scripts on a level's objects: doors, hitches, bridge, buttons, plough, spray, trail.</summary>
public class LevelObjectTests : GameTest
{
    [Fact]
    public void OpenDoorPlaysTheDoorAndHidesItsButtonAndCollider()
    {
        var door = new GameObject("door");
        var animator = door.AddComponent<Animator>();
        door.AddComponent<BoxCollider>();
        var script = Scenes.Wire(door.AddComponent<doorop>());
        script.doorbtn.SetActive(true);
        // One frame runs first so the script's start-up switches the animator off; OpenDoor then
        // turns it on, hides the button and disables the collider so the door can be passed.
        Application.RunFrame(0.1f);
        Assert.False(animator.enabled);
        script.OpenDoor();
        Assert.True(animator.enabled);
        Assert.False(script.doorbtn.activeSelf);
        Assert.False(door.GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void ImplementZoneShowsItsButtonAndTheButtonHitchesTheImplement()
    {
        var trailer = new GameObject("trailer");
        trailer.AddComponent<BoxCollider>();
        var second = trailer.AddComponent<BoxCollider>();
        var hitch = Make<attach>();
        // The trailer has two BoxColliders plus the lowercase boxcollider script. After the first
        // frame the second collider is a trigger, and hitching makes it solid again.
        hitch.colliderToggle = trailer.AddComponent<boxcollider>();
        Application.RunFrame(0.1f);
        Assert.True(second.isTrigger);
        // A "hall" zone shows the hitch button. hall12 then swaps part33 for part3, hides the
        // button and deactivates the hitch object itself.
        hitch.gameObject.SendMessage("OnTriggerEnter", Zone("hall"));
        Assert.True(hitch.hallButton.activeSelf);
        hitch.part33.SetActive(true);
        hitch.hall12();
        Assert.False(hitch.part33.activeSelf);
        Assert.True(hitch.part3.activeSelf);
        Assert.False(hitch.hallButton.activeSelf);
        Assert.False(hitch.gameObject.activeSelf);
        Assert.False(second.isTrigger);
        // After hitching, entering a "seed" zone leaves seedButton hidden.
        hitch.gameObject.SendMessage("OnTriggerEnter", Zone("seed"));
        Assert.False(hitch.seedButton.activeSelf);
    }

    [Fact]
    public void LeavingAnImplementZoneHidesItsButton()
    {
        var hitch = Make<attach>();
        var test = Zone("test");
        // Entering and then leaving the same "test" zone shows and then hides its button.
        hitch.gameObject.SendMessage("OnTriggerEnter", test);
        Assert.True(hitch.testButton.activeSelf);
        hitch.gameObject.SendMessage("OnTriggerExit", test);
        Assert.False(hitch.testButton.activeSelf);
    }

    [Fact]
    public void BridgeTurnsWhileHeldAndShowsItsIconInsideBothTriggers()
    {
        var bridge = Make<bridgecontrol>();
        Application.RunFrame(0.1f);
        Assert.True(bridge.buttons1.activeSelf);
        // Holding right turns the bridge 5 degrees per second, so one second gives 5. After
        // rightfals, two seconds of left give 5 - 10 = -5, which reads back as 355.
        bridge.right();
        Run(1);
        Assert.Equal(5, bridge.transform.localEulerAngles.y, 2);
        bridge.rightfals();
        bridge.left();
        Run(2);
        Assert.Equal(355, bridge.transform.localEulerAngles.y, 2);
        // The "bridge" trigger alone does not show the icon; the icon appears only once "bridge1"
        // is also entered, and leaving "bridge1" hides it again.
        bridge.gameObject.SendMessage("OnTriggerEnter", Zone("bridge"));
        Application.RunFrame(0.1f);
        Assert.False(bridge.bridgeicon.activeSelf);
        var second = Zone("bridge1");
        bridge.gameObject.SendMessage("OnTriggerEnter", second);
        Application.RunFrame(0.1f);
        Assert.True(bridge.bridgeicon.activeSelf);
        Assert.False(bridge.dropdown1.activeSelf);
        bridge.gameObject.SendMessage("OnTriggerExit", second);
        Assert.False(bridge.bridgeicon.activeSelf);
        // lvl4win hands control to the soldier: the stick and armyman come on and the bridge
        // buttons go off.
        bridge.lvl4win();
        Assert.True(bridge.stick.enabled);
        Assert.True(bridge.armyman.activeSelf);
        Assert.False(bridge.buttons1.activeSelf);
    }

    [Fact]
    public void PlayerEnteringShowsTheLevelsButtonAndDisableButtonsHidesTheFirstFive()
    {
        // With a saved level of 13, the player entering shows levelButton2 and sets btn. With a
        // level of 5, a fresh zone leaves btn false.
        PlayerPrefs.SetInt("LevelNumber", 13);
        var zone = Make<buttononoff>();
        var player = Zone("Player");
        zone.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(zone.levelButton2.activeSelf);
        Assert.True(zone.btn);
        PlayerPrefs.SetInt("LevelNumber", 5);
        var other = Make<buttononoff>();
        other.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.False(other.btn);
        var off = Make<ButtonOffScript>();
        // DisableButtons is given six buttons; it hides the first five and leaves the sixth
        // active.
        off.buttons = new[] { zone.levelButton1, zone.levelButton2, zone.levelButton3, zone.levelButton4, zone.levelButton5, zone.levelButton6 };
        zone.levelButton6.SetActive(true);
        off.DisableButtons();
        Assert.False(zone.levelButton2.activeSelf);
        Assert.True(zone.levelButton6.activeSelf);
    }

    [Fact]
    public void PloughRunsWhileOnAndLeavingItsFieldStopsItAndHidesTheDrag()
    {
        var plough = new GameObject("plough");
        var animator = plough.AddComponent<Animator>();
        var hall = Scenes.Wire(plough.AddComponent<hall12>());
        var field = Make<halloff>();
        field.hallController = hall;
        Application.RunFrame(0.1f);
        Assert.False(animator.enabled);
        var player = Zone("Player");
        // Standing in the field alone does not start the plough. bladeover starts it, and leaving
        // the field stops the animator, hides the drag and clears hall99.
        field.gameObject.SendMessage("OnTriggerStay", player);
        Assert.False(animator.enabled);
        hall.bladeover();
        Assert.True(animator.enabled);
        Assert.True(hall.hall99);
        Assert.True(hall.drag.activeSelf);
        field.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(hall.drag.activeSelf);
        Assert.False(animator.enabled);
        Assert.False(hall.hall99);
    }

    [Fact]
    public void BladeTurnsOnAndOff()
    {
        var blade = new GameObject("blade");
        var animator = blade.AddComponent<Animator>();
        var script = blade.AddComponent<blademove_script>();
        Application.RunFrame(0.1f);
        Assert.False(animator.enabled);
        script.bladeover();
        Assert.True(animator.enabled && script.blade);
        script.bladestop();
        Assert.False(animator.enabled || script.blade);
    }

    [Fact]
    public void RoadShowsHalfASecondAfterThePlayerEnters()
    {
        var road = Make<hall>();
        road.gameObject.SendMessage("OnTriggerEnter", Zone("Player"));
        // The road appears after more than 0.4 seconds and no later than 0.6 seconds after the
        // player enters.
        Run(0.4f);
        Assert.False(road.Road_mat.activeSelf);
        Run(0.2f);
        Assert.True(road.Road_mat.activeSelf);
    }

    [Fact]
    public void WaterButtonShowsTheSprayWhoseHitsAreCounted()
    {
        var machine = Make<chemical>();
        // The spray is added to the machine's waterfal object. The three particle hits it receives
        // are shown as "3" in the counter's text after one frame.
        var spray = machine.waterfal.AddComponent<waterfall>();
        var counter = Make<cuter>();
        counter.waterfallSource = spray;
        machine.btnwater();
        Assert.True(machine.water);
        Assert.True(machine.waterfal.activeSelf);
        for (int i = 0; i < 3; i++) spray.gameObject.SendMessage("OnParticleCollision", counter.gameObject);
        Application.RunFrame(0.1f);
        Assert.Equal("3", counter.abs.text);
        var chemicals = Make<chemicalmachine1>();
        // The second chemical machine's water button shows its chemical object and sets the
        // chemical1 flag.
        chemicals.btnwater();
        Assert.True(chemicals.chemical.activeSelf && chemicals.chemical1);
    }

    [Fact]
    public void CubeStandsAtTheTrailsPositionEachFrame()
    {
        var follow = Make<followsc>();
        var trail = new GameObject("trail").AddComponent<trailre>();
        follow.trail = trail;
        // The trail is moved between frames to show that the cube is placed again on every frame,
        // not only once.
        trail.transform.position = new Vector3(1, 2, 3);
        Application.RunFrame(0.1f);
        Assert.Equal(new Vector3(1, 2, 3), follow.cube.position);
        trail.transform.position = new Vector3(4, 5, 6);
        Application.RunFrame(0.1f);
        Assert.Equal(new Vector3(4, 5, 6), follow.cube.position);
    }
}
