/*
 * Tests of enemy soldiers in a run with no graphics. Each test builds a scene, either by opening a
 * named one or by placing soldiers under an "Enemies" object ahead of a player. It then drives the
 * scene with Run, Wait and Tap from the Play base class and with keys added to Host.held. Finally
 * it checks enabled flags, positions, the score, player health, logged lines and the clips
 * recorded by each AudioSource. Static fields such as MSPFps.isfire and GamePlay.playerHealth are
 * set and read directly.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
    /// <summary>
    /// Reuses the first active object named Enemies, or creates it when Find gives null. Each
    /// soldier goes on the z axis at the given distance and gets the player's transform.
    /// </summary>
    static GameObject Soldier(GameObject player, float z) =>
        Scenes.Soldier((GameObject.Find("Enemies") ?? new GameObject("Enemies")).transform, new Vector3(0, 0, z), player.transform);

    [Fact]
    public void A_woken_soldier_chases_the_player_and_attacks_him_in_reach()
    {
        var soldier = Soldier(Player(), 20);
        MSPFps.isfire = true;
        Wait(1);
        Assert.False(soldier.GetComponent<PatrolBehavior>().enabled);
        // Starting from z 20, one second of chasing must bring the soldier 6 to 12 units closer
        // without a hit landing yet.
        Assert.InRange(soldier.transform.position.z, 8, 14);
        Assert.Equal(10000, GamePlay.playerHealth);
        Wait(5);
        // Five seconds later it must have stopped between 4 and 5, and health below 10000 shows
        // that an attack landed.
        Assert.InRange(soldier.transform.position.z, 4, 5);
        Assert.True(GamePlay.playerHealth < 10000);
        // The names come from the list the AudioSource stub adds to on each Play and PlayOneShot.
        var sounds = soldier.GetComponent<AudioSource>().played.Select(p => p.clip.name).ToList();
        Assert.Contains("zombieFootStep", sounds);
        Assert.Contains("zombieAttack1", sounds);
        Assert.Contains("playerHit1", sounds);
    }

    [Fact]
    public void A_woken_soldier_beyond_its_activation_distance_stands_still()
    {
        var soldier = Soldier(Player(), 70);
        MSPFps.isfire = true;
        Run(2);
        // z is sampled only after Run(2), so two further seconds must leave the soldier at exactly
        // that spot.
        float z = soldier.transform.position.z;
        Wait(2);
        Assert.Equal(z, soldier.transform.position.z);
        Assert.Equal(10000, GamePlay.playerHealth);
    }

    [Fact]
    public void A_soldier_wakes_when_the_player_comes_within_8_or_fires()
    {
        var player = Player();
        var near = Soldier(player, 20);
        var far = Soldier(player, 50);
        Run();
        Assert.True(near.GetComponent<PatrolBehavior>().enabled);
        Assert.False(near.GetComponent<MarineTroopHitDownToRun>().enabled);
        // The player at z 13 is 7 from the near soldier, within 8, but 37 from the far one, so
        // only the near one wakes.
        player.transform.position = new Vector3(0, 0, 13);
        Run();
        Assert.False(near.GetComponent<PatrolBehavior>().enabled);
        Assert.True(near.GetComponent<MarineTroopHitDownToRun>().enabled);
        Assert.True(far.GetComponent<PatrolBehavior>().enabled);
        // The fire flag then wakes the far soldier too, even at its distance.
        MSPFps.isfire = true;
        Run();
        Assert.False(far.GetComponent<PatrolBehavior>().enabled);
        Assert.True(far.GetComponent<MarineTroopHitDownToRun>().enabled);
    }

    [Fact]
    public void A_bil_collider_at_the_post_sets_the_soldier_walking_its_route_and_leaving_stops_it()
    {
        Scenes.Open("yard");
        var guard = GameObject.Find("Guard");
        var patrol = guard.GetComponent<PatrolBehavior>();
        var attack = guard.GetComponent<MarineTroopHitDownToRun>();
        Run();
        Assert.False(patrol.enabled);
        Host.held.Add(KeyCode.W);
        Wait(0.6f);
        Host.held.Clear();
        Assert.Contains("player entered", Host.log);
        Assert.True(patrol.enabled);
        Assert.False(attack.enabled);
        Wait(1);
        // With precision 0 both values are rounded to whole numbers, so z must read 14 after one
        // and two seconds and 12 after three.
        Assert.Equal(14, guard.transform.position.z, 0);
        Wait(1);
        Assert.Equal(14, guard.transform.position.z, 0);
        Wait(1);
        Assert.Equal(12, guard.transform.position.z, 0);
        // Walking on for 0.4 s takes the player out of the collider, which swaps patrol back for
        // attack.
        Host.held.Add(KeyCode.W);
        Wait(0.4f);
        Assert.False(patrol.enabled);
        Assert.True(attack.enabled);
    }

    [Fact]
    public void A_second_death_flag_within_two_seconds_scores_no_second_point()
    {
        Scenes.Open("yard");
        Run();
        var soldier = GameObject.Find("Soldier(Clone)");
        Tap(1180, 560);
        MSPFps.isdie9 = true;
        Run();
        Assert.Equal(1, GamePlay.score);
        Assert.True(soldier.animation.IsPlaying("Daying_on_back"));
        Wait(1.2f);
        // A destroyed object compares equal to null, although the reference is still held.
        Assert.True(soldier == null);
    }

    [Fact]
    public void The_spawner_brings_a_destroyed_enemy_back_at_its_point_4_s_later_once()
    {
        Scenes.Open("yard");
        var spawner = GameObject.Find("Spawner").GetComponent<EnemySpawner>();
        // Reads the spawner's private fields enemyIns1 to enemyIns8 by reflection.
        GameObject Spawned(int n) => (GameObject)typeof(EnemySpawner).GetField("enemyIns" + n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(spawner);
        Run();
        // Spawn points lie along z at 66 + 4n: 70 for the first and 98 for the eighth.
        Assert.All(Enumerable.Range(1, 8), n => Assert.Equal(66 + 4 * n, Spawned(n).transform.position.z));
        Object.Destroy(Spawned(1));
        Wait(4);
        // Four seconds after the Destroy, the slot still reads null; 0.2 s more must refill it at
        // z 70.
        Assert.True(Spawned(1) == null);
        Wait(0.2f);
        var back = Spawned(1);
        Assert.Equal(70, back.transform.position.z);
        Wait(9);
        // Nine seconds on, the slot holds the same object, so no second spawn replaced it.
        Assert.Same(back, Spawned(1));
    }
}
