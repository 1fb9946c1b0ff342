/*
 * Checks how GamePlay picks and runs missions. Setting a MissionN flag on MainScriptForAl and
 * running a little time moves the player to that mission's start and types a briefing. The OK
 * button's message then hands control to the mission's own script and its objects. Other tests
 * send trigger messages to the destination and step the police chase frame by frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : SceneTest
{
    /// <summary>
    /// Looked up on each use, because each Load builds a new scene with new objects.
    /// </summary>
    static MainScriptForAl Main => Find("MainBug").GetComponent<MainScriptForAl>();

    static void PressOk()
    {
        // The message is sent by name, like the button would, and one frame then runs so the
        // effects of the OK are in place.
        Find("MainBug").SendMessage("MissionOk_Button");
        Engine.Frame();
    }

    [Fact]
    public void ASelectedMissionIsBriefedThenStartedOnOk()
    {
        Load("GamePlay");
        var player = Find("Player");
        // The player is parented to the car so the test can see that starting the mission detaches
        // them.
        player.transform.parent = Find("Car").transform;
        Main.Mission10 = true;
        Engine.Run(1);
        Assert.Null(player.transform.parent);
        Assert.Equal(Main.GetComponent<Mission10Managescript>().Player_Pos, player.transform.position);
        Assert.True(Find("BriefingBackground").activeSelf);
        // The briefing draws a single label; after one second it holds only the start of the text.
        string typed = Engine.Drawn.Single();
        Assert.StartsWith("Find a Car", typed);
        Engine.Run(10);
        // Ten seconds later the label still begins with the earlier text and is complete, so the
        // text grows from the front.
        Assert.StartsWith(typed, Engine.Drawn.Single());
        Assert.EndsWith("reach within two minutes", Engine.Drawn.Single());
        Assert.False(Find("Destination").activeSelf);

        PressOk();
        Assert.True(Find("Destination").activeSelf);
        Assert.True(Main.GetComponent<Mission10Managescript>().enabled);
        Assert.False(Main.GetComponent<TypefeelScript>().enabled);
        Assert.False(Find("BriefingBackground").activeSelf);
        Assert.Empty(Engine.Drawn);
        Assert.True(Find("Main Camera").GetComponent<PlayerCamera>().enabled);
        Assert.True(Find("TouchControls").activeSelf);
        Assert.DoesNotContain(new[] { "Canvas", "PauseButton", "MissionButton" }, name => Find(name).activeSelf);
        Assert.False(Main.enabled);
    }

    [Fact]
    public void MissionFiveStartsItsTimerAndThirteenSetsItsRunSpeed()
    {
        Load("GamePlay");
        Main.Mission5 = true;
        Engine.Run(0.5f);
        // StartTime equals Time.time as it was just before PressOk, so the timer starts when the
        // message is handled, before that frame's time passes.
        float pressed = Time.time;
        PressOk();
        Assert.Equal(6.6f, Find("Player").GetComponent<PlayerBehaviour>().runSpeed);
        Assert.Equal(pressed, Mission5ManageScript.mission5managescriptreference.StartTime);
        Assert.True(Find("TimerText").activeSelf);
        Assert.Equal(Main.GetComponent<Mission5ManageScript>().Player_pos, Find("Player").transform.position);

        // The second Load resets the scene, so mission 13's hidden TimerText shows the timer
        // belongs to mission 5 alone.
        Load("GamePlay");
        Main.Mission13 = true;
        Engine.Run(0.5f);
        PressOk();
        Assert.Equal(6.5f, Find("Player").GetComponent<PlayerBehaviour>().runSpeed);
        Assert.True(Main.GetComponent<Mission13Script>().enabled);
        Assert.False(Find("TimerText").activeSelf);
    }

    [Fact]
    public void OfTwoSelectedMissionsTheLowerWins()
    {
        Load("GamePlay");
        Main.Mission12 = true;
        // Mission 12 is selected first, yet mission 3 wins: the player stands at mission 3's start
        // even before OK.
        Main.Mission3 = true;
        Engine.Run(0.5f);
        Assert.Equal(Main.GetComponent<Mission3ManageScript>().Player_pos_to_Start, Find("Player").transform.position);
        PressOk();
        Assert.True(Main.GetComponent<Mission3ManageScript>().enabled);
        Assert.True(Find("Mission3Target").activeSelf);
        Assert.False(Main.GetComponent<Mission12ManageScript>().enabled);
        Assert.False(Find("Mission12Target").activeSelf);
    }

    [Fact]
    public void TheCarReachingTheDestinationPassesMissionTen()
    {
        Load("GamePlay");
        var destination = Find("Destination");
        destination.SetActive(true);
        var car = Find("Car");
        // A collider on an object named Wall changes nothing: the destination stays, the car still
        // drives, and Won stays 0, which is also what an unset key reads.
        destination.SendMessage("OnTriggerEnter", new GameObject("Wall").AddComponent<Collider>());
        Engine.Frame();
        Assert.True(destination.activeSelf);
        Assert.True(car.GetComponent<VehicleControl>().enabled);
        Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
        Assert.Equal(0, PlayerPrefs.GetInt("Won"));
        Assert.Null(Find("LevelEnd"));

        // The car body's collider ends the mission inside the message itself, but the LevelEnd
        // scene only appears after the next frame.
        destination.SendMessage("OnTriggerEnter", Find("CarBody").GetComponent<Collider>());
        Assert.False(car.GetComponent<VehicleControl>().enabled);
        Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);
        Assert.False(destination.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Won"));
        Engine.Frame();
        Assert.NotNull(Find("LevelEnd"));
    }

    [Fact]
    public void ThePoliceCloseInAtTheirDistanceAndCatchOnlyAfterFiveSecondsOfChase()
    {
        Load("GamePlay");
        var police = Find("PoliceCar").transform;
        var car = Find("Car").transform;
        police.gameObject.SetActive(true);
        car.position = police.position + new Vector3(60, 0, 0);
        Engine.Frame();
        // Sixty units away, one 0.02 second frame closes 1.2, which is 60 per second, and the
        // police turn to face along +x.
        Assert.Equal(60 - 60 * 0.02f, Vector3.Distance(police.position, car.position), 3);
        Assert.Equal(1, police.forward.x, 3);
        Chase(police, car, 1);
        car.position = police.position + new Vector3(0, 0, 20);
        // Within 30, after only one second of chase, the police stay still for five seconds.
        Engine.Run(5);
        Assert.Equal(20, Vector3.Distance(police.position, car.position), 3);
        Chase(police, car, 5);
        car.position = police.position + police.forward * 20;
        Engine.Frame();
        // After five seconds of chase, a car 20 ahead along the police's heading is closed by 15
        // times 0.02, which is 0.3 per frame.
        Assert.Equal(20 - 15 * 0.02f, Vector3.Distance(police.position, car.position), 3);
        Mission15Script.mission15scriptReference.Catch_player = true;
        car.position = police.position + police.forward * 20;
        Engine.Frame();
        Assert.Equal(20 - 15 * 0.02f, Vector3.Distance(police.position, car.position), 3);
    }

    // The car keeps 40 ahead for the given seconds.
    static void Chase(Transform police, Transform car, float seconds)
    {
        // Each pass is one 0.02 second frame, so 1 second gives 50 passes and 5 seconds gives 250.
        for (int frame = 0; frame < seconds / 0.02f; frame++)
        {
            // The car is put back 40 ahead before every frame, so the gap never changes during the
            // chase.
            car.position = police.position + new Vector3(40, 0, 0);
            Engine.Frame();
        }
    }

    [Fact]
    public void WithinThirtyThePoliceStayUnlessMissionFifteenLetsThemCatch()
    {
        Load("GamePlay");
        var police = Find("PoliceCar").transform;
        var car = Find("Car").transform;
        police.gameObject.SetActive(true);
        car.position = police.position + new Vector3(0, 0, 20);
        // Six seconds at 20 with no chase leave the gap unchanged.
        Engine.Run(6);
        Assert.Equal(20, Vector3.Distance(police.position, car.position), 3);
        Mission15Script.mission15scriptReference.Catch_player = true;
        Engine.Frame();
        // With Catch_player set, the same 20 shrinks by 0.3 in one frame.
        Assert.Equal(20 - 15 * 0.02f, Vector3.Distance(police.position, car.position), 3);
    }
}
