using UnityEngine;
using Xunit;

public class EnemyTests : Play
{
    [Fact]
    public void A_patrolling_soldier_walks_its_route_to_and_fro()
    {
        var player = Player();
        var soldier = Scenes.Soldier(new GameObject("Enemies").transform, new Vector3(0, 0, 20), player.transform);
        Wait(1);
        Assert.Equal(22, soldier.transform.position.z, 1);
        Wait(1);
        Assert.Equal(22, soldier.transform.position.z, 1);
        Wait(1);
        Assert.Equal(20, soldier.transform.position.z, 1);
    }

    [Fact]
    public void A_woken_soldier_chases_the_player_and_drains_his_health_in_reach()
    {
        var player = Player();
        var soldier = Scenes.Soldier(new GameObject("Enemies").transform, new Vector3(0, 0, 20), player.transform);
        MSPFps.isfire = true;
        Wait(1);
        Assert.False(soldier.GetComponent<PatrolBehavior>().enabled);
        Assert.InRange(soldier.transform.position.z, 8, 14);
        Assert.Equal(10000, GamePlay.playerHealth);
        Wait(5);
        Assert.InRange(soldier.transform.position.z, 4, 5);
        Assert.True(GamePlay.playerHealth < 10000);
    }
}
