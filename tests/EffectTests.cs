/*
 * Drives the GamePlay scene frame by frame to check when its effects happen: an explosion that
 * keys start and stop, a flash light's fade, a passenger closing on a seat, and a marker that bobs
 * and hides near the player. Each test loads a fresh scene, advances time with Engine.Frame or
 * Engine.Run, and reads objects back through Find.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
    [Fact]
    public void EffectGoesOnZXOrCAndStaysOnAnotherKey()
    {
        foreach (var key in new[] { KeyCode.Z, KeyCode.X, KeyCode.C })
        {
            // Reloading for each key keeps the explosion from the previous pass out of this one.
            Load("GamePlay");
            Engine.Press(KeyCode.A);
            Engine.Frame();
            Assert.NotNull(Find("Explosion"));
            Engine.Press(key);
            Engine.Frame();
            // Find also returns inactive objects, so null here means the explosion is gone from
            // the scene, not just hidden.
            Assert.Null(Find("Explosion"));
        }
    }

    [Fact]
    public void LightHoldsUntilDelayThenFallsByDownASecondToExactlyZero()
    {
        Load("GamePlay");
        var light = Find("Flash").GetComponent<Light>();
        Engine.Run(0.48f);
        Assert.Equal(1f, light.intensity);
        // At 1.0 seconds the intensity is near 0.5, and a second later it must read exactly 0.
        Engine.Run(0.52f);
        Assert.Equal(0.5f, light.intensity, 0.03f);
        Engine.Run(1);
        Assert.Equal(0f, light.intensity);
    }

    [Fact]
    public void PassengerClosesOnTheSeatAndSitsFiveSecondsAfterStart()
    {
        Load("GamePlay");
        var passenger = Find("Passenger");
        passenger.SetActive(true);
        var seat = passenger.GetComponent<GetInScriptM2>().Destination_seat;
        float gap = Vector3.Distance(passenger.transform.position, seat);
        Engine.Frame();
        // One frame leaves 99.1 percent of the gap, checked to four decimal places.
        Assert.Equal(gap * 0.991f, Vector3.Distance(passenger.transform.position, seat), 4);
        // One frame plus 4.96 seconds is 4.98 seconds at 0.02 per frame, so the frame ending at
        // 5.00 is the first to start the Sit animation.
        Engine.Run(4.96f);
        Assert.DoesNotContain("Sit", Output.ToString());
        Engine.Frame();
        Assert.Contains("Passenger plays animation Sit", Output.ToString());
    }

    [Fact]
    public void MarkerBobsInHalvesOfAThirdSecondAndHidesNearItsRoot()
    {
        Load("GamePlay");
        var marker = Find("Marker");
        float y = marker.transform.position.y;
        Engine.Run(0.3f);
        Assert.Equal(y + 0.75f, marker.transform.position.y, 3);
        Engine.Run(0.3f);
        Assert.Equal(y, marker.transform.position.y, 3);
        Engine.Run(0.3f);
        Assert.Equal(y + 0.75f, marker.transform.position.y, 3);

        var player = Find("Player");
        player.transform.position = new Vector3(0, 0, 15.5f);
        Engine.Frame();
        Assert.True(marker.activeSelf);
        // Within 4 of the post the marker stands on, though not of the marker itself.
        player.transform.position = new Vector3(0, 0, 16.5f);
        Engine.Frame();
        Assert.False(marker.activeSelf);
    }
}
