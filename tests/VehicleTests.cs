/*
 * Checks vehicle and effect scripts, each on bare objects in an empty scene. It covers the
 * pointers that turn toward tagged targets, boost, nitro, the steering modes held in RCC_Settings,
 * anti-roll bar forces, pedestrian animation, restarting particles and typed-out mission text.
 * Target places a tagged object on the ground plane so that distances and directions are easy to
 * read.
 */
using UnityEngine;
using Xunit;

/// <summary>Pointers, boost, nitro, steering, anti-roll bar, pedestrians, particles, mission text.</summary>
public class VehicleTests : GameTest
{
    static GameObject Target(string tag, float x, float z)
    {
        var target = new GameObject(tag) { tag = tag };
        target.transform.position = new Vector3(x, 0, z);
        return target;
    }

    [Fact]
    public void ArrowTurnsTowardTheNearestTargetOfTheFirstTagPresent()
    {
        // The nearer "aim" target is at x = 10 (distance 10, against 30). The "lvl11" target at x
        // = -10 is ignored because an aim tag is present, and after five seconds the arrow faces
        // about +x.
        var arrow = Make<TargetAimer>();
        Target("aim", 0, -30);
        Target("aim", 10, 0);
        Target("lvl11", -10, 0);
        Run(5);
        Assert.True(arrow.CubeArrow.activeSelf);
        Assert.Equal(1, arrow.transform.forward.x, 1);
    }

    [Fact]
    public void StopZoneTagsSnapTheArrowOnlyWhenNoAimTagIsPresent()
    {
        // With only stop-zone tags present, one frame is enough to face the "lvl12" target at x =
        // -10, to three decimals. When an aim target appears ahead, the arrow only starts to turn
        // toward +z.
        var arrow = Make<TargetAimer>();
        Target("lvl12", -10, 0);
        Target("lvl13", 10, 0);
        Application.RunFrame(0.1f);
        Assert.Equal(-1, arrow.transform.forward.x, 3);
        Target("aim2", 0, 10);
        Application.RunFrame(0.1f);
        Assert.True(arrow.transform.forward.z > 0.05f);
    }

    [Fact]
    public void NutAimerFacesTheNearestNut()
    {
        // The nut at distance 5 beats the one at 20, so after one frame the aimer faces +x.
        var aimer = Make<NutAimer>();
        Target("nut", 0, 20);
        Target("nut", 5, 0);
        Application.RunFrame(0.1f);
        Assert.Equal(1, aimer.transform.forward.x, 3);
    }

    [Fact]
    public void BoostSetsVelocityFiftyAlongForwardAndShowsTheSignForFiveSeconds()
    {
        // The old velocity of 7 along z is replaced. A yaw of 90 makes forward point along +x, so
        // the boost gives (50, 0, 0), and the sign shows for five seconds.
        var car = Make<management>();
        var body = car.gameObject.AddComponent<Rigidbody>();
        body.velocity = new Vector3(0, 0, 7);
        car.transform.localEulerAngles = new Vector3(0, 90, 0);
        car.Boost();
        Assert.Equal(50, body.velocity.x, 3);
        Assert.Equal(0, body.velocity.z, 3);
        Assert.True(car.BoostShow.activeSelf);
        Run(4.9f);
        Assert.True(car.BoostShow.activeSelf);
        Run(0.2f);
        Assert.False(car.BoostShow.activeSelf);
    }

    [Fact]
    public void NitroTurnsTheEmissionOfTheNosObjectOnAndOff()
    {
        // The nitro button finds its particle system by the "nos" tag.
        var nos = new GameObject("nos") { tag = "nos" }.AddComponent<ParticleSystem>();
        var button = Make<nosPlayScreen>();
        button.Offfunc();
        Assert.False(nos.enableEmission);
        button.Onfunc();
        Assert.True(nos.enableEmission);
    }

    [Fact]
    public void SteeringModesAndTheCyclingButton()
    {
        var controls = Make<controls12>();
        Application.RunFrame(0.1f);
        var settings = RCC_Settings.Instance;
        // UseTiltSteering turns on the accelerometer only, and buttons turns both modes off.
        // sterring cycles from wheel to buttons to tilt and back to wheel.
        controls.UseTiltSteering();
        Assert.True(settings.useAccelerometerForSteering && !settings.useSteeringWheelForSteering);
        controls.buttons();
        Assert.False(settings.useAccelerometerForSteering || settings.useSteeringWheelForSteering);
        controls.sterring();
        Assert.True(settings.useSteeringWheelForSteering && !settings.useAccelerometerForSteering);
        controls.sterring();
        Assert.False(settings.useAccelerometerForSteering || settings.useSteeringWheelForSteering);
        controls.sterring();
        Assert.True(settings.useAccelerometerForSteering && !settings.useSteeringWheelForSteering);
        controls.sterring();
        Assert.True(settings.useSteeringWheelForSteering);
    }

    [Fact]
    public void AntiRollBarPushesBothWheelsEquallyAndOppositely()
    {
        var bar = Make<TSAntiRollBar>();
        bar.wheel1 = bar.gameObject.AddComponent<TSSimpleCar_Wheel>();
        bar.wheel2 = bar.gameObject.AddComponent<TSSimpleCar_Wheel>();
        // Compressions of 0.3 and 0.1 differ by 0.2, which gives a force of 1200 on the first
        // wheel and -1200 on the second.
        bar.wheel1.compression = 0.3f;
        bar.wheel2.compression = 0.1f;
        Application.RunFrame(0.02f);
        Assert.Equal(1200, bar.wheel1.AntiRollBarForce, 2);
        Assert.Equal(-1200, bar.wheel2.AntiRollBarForce, 2);
    }

    [Fact]
    public void PedestrianWalksAtThrottleLessBrakeAndTurnsWithTheSteering()
    {
        var walker = new GameObject("pedestrian");
        var body = walker.AddComponent<Rigidbody>();
        var animator = walker.AddComponent<Animator>();
        var ai = walker.AddComponent<TSTrafficAI>();
        walker.AddComponent<PedestrianController>();
        walker.transform.rotation = Quaternion.Euler(0, 90, 0);
        body.velocity = new Vector3(1.5f, 0, 0);
        // Throttle 0.8 less brake 0.3 gives a Speed of 0.5. Steering 0.5 gives a Direction of
        // 22.5, and ai.speed copies the body's speed of 1.5.
        ai.throttle = 0.8f;
        ai.brake = 0.3f;
        ai.steering = 0.5f;
        Application.RunFrame(0.02f);
        Assert.Equal(0.5f, animator.GetFloat("Speed"), 3);
        Assert.Equal(22.5f, animator.GetFloat("Direction"), 3);
        Assert.Equal(1.5f, ai.speed, 3);
        Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ, body.constraints);
    }

    [Fact]
    public void ParticlesStartWithEmissionOffAndAllRestartAFrameLater()
    {
        var effect = new GameObject("effect");
        var child = new GameObject("sparks");
        child.transform.parent = effect.transform;
        var sparks = child.AddComponent<ParticleSystem>();
        effect.SetActive(false);
        effect.AddComponent<CFX_ShurikenThreadFix>();
        // Reactivating the object turns emission off on its child system. One frame later the
        // system emits and plays again.
        effect.SetActive(true);
        Assert.False(sparks.enableEmission);
        Application.RunFrame(0.1f);
        Assert.True(sparks.enableEmission);
        Assert.True(sparks.isPlaying);
    }

    [Fact]
    public void MissionStatementTypesOutOneLetterEveryThreeHundredthsOfASecond()
    {
        var text = Make<AnimatedText>();
        text.MissionStateMent = new[] { "Go!", "Up" };
        // Each step is 0.03 seconds. The text is untouched after the first frame, empty after the
        // second, and gains one letter per frame after that, reaching "Go!" on the sixth frame.
        Application.RunFrame(0.03f);
        Assert.Null(text.TextArea.text);
        Application.RunFrame(0.03f);
        Assert.Equal("", text.TextArea.text);
        Application.RunFrame(0.03f);
        Assert.Equal("G", text.TextArea.text);
        Application.RunFrame(0.03f);
        Application.RunFrame(0.03f);
        Application.RunFrame(0.03f);
        Assert.Equal("Go!", text.TextArea.text);
        for (int i = 0; i < 4; i++) Application.RunFrame(0.03f);
        Assert.Equal("Up", text.TextArea.text);
        Application.RunFrame(0.03f);
        // After the last line, a 5-second frame deactivates the text object.
        Application.RunFrame(5);
        Assert.False(text.gameObject.activeSelf);
    }
}
