/*
 * Tests the player's keyboard movement and tap-to-fire against a hand-built scene: a Player with a
 * CapsuleCollider plus a Terrain, with soldiers added through Scenes.Soldier. Time runs in 1/30 s
 * frames, so one second is 30 frames.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
    [Fact]
    public void Held_keys_walk_and_turn_the_player_while_time_runs()
    {
        var player = Player();
        player.AddComponent<MSPFps>();
        Host.held.Add(KeyCode.W);
        // Holding W for 30 frames moves the player 5 units along z, so the walk speed is 5 units
        // per second.
        Wait(1);
        Assert.Equal(5, player.transform.position.z, 1);
        // At time scale zero, another 30 frames leave the position unchanged.
        Time.timeScale = 0;
        Wait(1);
        Assert.Equal(5, player.transform.position.z, 1);
        Time.timeScale = 1;
        Host.held.Clear();
        Host.held.Add(KeyCode.D);
        // Holding D turns the player 90° in one second.
        Wait(1);
        Assert.Equal(90, player.transform.eulerAngles.y, 0);
    }

    [Fact]
    public void A_tap_in_the_fire_zone_kills_the_soldier_ahead_for_a_point()
    {
        var player = Player();
        player.AddComponent<MSPFps>();
        var soldier = Scenes.Soldier(new GameObject("Enemies").transform, new Vector3(0, 0, 20), player.transform);
        Run();
        // On the 1280 × 720 screen, x = 1100 lies in the fire zone, and the soldier stands
        // straight ahead at z = 20.
        Tap(1100, 480);
        Assert.True(MSPFps.isfire);
        Assert.True(soldier.animation.IsPlaying("Daying_on_back"));
        Assert.Equal("zombieAttack1", soldier.GetComponent<AudioSource>().played[0].clip.name);
        Assert.Equal(1, GamePlay.score);
        // The dead soldier remains for 33 frames and is gone by 39.
        Wait(1.1f);
        Assert.True(soldier != null);
        Wait(0.2f);
        Assert.True(soldier == null);
    }

    [Fact]
    public void A_tap_outside_the_fire_zone_or_with_no_soldier_ahead_kills_nobody()
    {
        var player = Player();
        player.AddComponent<MSPFps>();
        // At x = 3 the soldier is off the line ahead, so even a tap that fires kills nobody. A tap
        // at x = 1000 does not fire at all.
        var soldier = Scenes.Soldier(new GameObject("Enemies").transform, new Vector3(3, 0, 20), player.transform);
        Tap(1000, 480);
        Assert.False(MSPFps.isfire);
        Tap(1100, 480);
        Assert.True(MSPFps.isfire);
        Wait(2);
        Assert.True(soldier != null);
        Assert.Equal(0, GamePlay.score);
    }
}
