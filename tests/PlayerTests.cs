/*
 * Covers movement and progression: jumps and slams by stage, the stage thresholds taken from the
 * spawner's count, which obstacles stage 4 spawns, and how each hazard moves, hurts and is
 * removed. Stage follows bulletcloner.count, so tests set count directly and wait a short step for
 * the player to pick it up.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Game
{
    [Fact]
    public void WJumpsAndLandsDoubleJumpFromStage2SlamFromStage3()
    {
        Quiet();
        Rigidbody2D body = Get<Rigidbody2D>("player");
        Run("W", "0.3");
        Assert.True(body.transform.position.y > 0);
        // In stage 1 a second W in the air leaves upward speed under 10, and S does not pull it
        // below -20.
        Run("W", "0.05");
        Assert.True(body.velocity.y < 10);
        Run("S", "0.05");
        Assert.True(body.velocity.y > -20);
        // After 3 s the player has landed back at y = -2.5.
        Run("3");
        Assert.Equal(-2.5f, body.transform.position.y, 2);
        // Count 7 means stage 2, where the second W in the air gives more than 14 upward speed
        // while S still has no effect.
        Get<bulletcloner>("bulletctr").count = 7;
        Run("W", "0.3", "W", "0.05");
        Assert.True(body.velocity.y > 14);
        Run("S", "0.05");
        Assert.True(body.velocity.y > -20);
        Get<bulletcloner>("bulletctr").count = 13;
        // Count 13 means stage 3, where S slams down faster than -25.
        Run("S", "0.05");
        Assert.True(body.velocity.y < -25);
    }

    [Fact]
    public void StageRisesAtTheSeventhThirteenthAndEighteenthSpawn()
    {
        // After 1.6 s the spawner has made exactly one spawn, a block at y = -3.
        Run("Play", "1.6");
        bulletcloner cloner = Get<bulletcloner>("bulletctr");
        Assert.Equal(1, cloner.count);
        Assert.Equal(-3, Host.Named("block(Clone)").transform.position.y);
        playercontrol control = Get<playercontrol>("player");
        // Each pair tests a boundary: stage 2 starts at count 7, stage 3 at 13 and stage 4 at 18,
        // while the counts just below stay in the lower stage.
        foreach ((int count, int stage) in new[] { (6, 1), (7, 2), (12, 2), (13, 3), (17, 3), (18, 4) })
        {
            cloner.count = count;
            Run("0.02");
            Assert.Equal(stage, control.stage);
        }
    }

    [Fact]
    public void Stage4PicksSlotsOneToFour()
    {
        Run("Play", "O+R");
        Get<bulletcloner>("bulletctr").count = 18;
        // Every 0.2 s for 12 s, each clone other than the background must be one of the four
        // stage-4 obstacle kinds.
        for (int i = 0; i < 60; i++)
        {
            Run("0.2");
            foreach (GameObject obj in Engine.objects)
                if (obj.name.EndsWith("(Clone)") && obj.name != "bg(Clone)")
                    Assert.Contains(obj.name, new[] { "block(Clone)", "bullet(Clone)", "trackbullet(Clone)", "blank(Clone)" });
        }
        // Over those 12 s the count climbs past 22.
        Assert.True(Get<bulletcloner>("bulletctr").count > 22);
    }
}

public class HazardTests : Game
{
    [Fact]
    public void BulletBlankAndTrackingBulletMoveHurtAndGo()
    {
        damage health = Quiet();
        GameObject bullet = Spawn("bullet", 0, -2.5f);
        GameObject blank = Spawn("blank", 12, 0);
        Run("0.2");
        // In 0.2 s the bullet moves from x = 0 to about -3.6, checked to whole units.
        Assert.Equal(-3.6f, bullet.transform.position.x, 0);
        Run("0.5");
        Assert.Equal(2, health.health);
        Run("2");
        Assert.DoesNotContain(bullet, Engine.objects);
        Assert.Contains(blank, Engine.objects);
        // The tracking bullet starts at (5, 2), is at or left of x = 0.12 after 0.5 s, and later
        // costs the second point.
        GameObject track = Spawn("trackbullet", 5, 2);
        Run("0.5");
        Assert.True(track.transform.position.x <= 0.12f);
        Run("2.5");
        Assert.Equal(1, health.health);
        // Three more seconds remove both the tracking bullet and the blank.
        Run("3");
        Assert.DoesNotContain(track, Engine.objects);
        Assert.DoesNotContain(blank, Engine.objects);
    }

    [Fact]
    public void BossShotsCircleLineAndSpeedshotHurtAndGo()
    {
        Boss();
        // With the boss attack off, only the shots placed here act on the player.
        Host.Named("bossattack").SetActive(false);
        damage health = Get<damage>("player");
        GameObject circle = Spawn("circleround", 5, -2.5f);
        Run("1");
        Assert.Equal(2, health.health);
        // The circle shot costs one point within a second, passes x = -8.46 and is then removed.
        Assert.True(circle.transform.position.x <= -8.46f);
        Run("3");
        Assert.DoesNotContain(circle, Engine.objects);
        GameObject aim = Spawn("line", 0, 0);
        Run("0.5");
        // The line sits one unit left of the boss and is gone within 1.1 s, leaving a speedshot
        // that costs one point and is then removed.
        Assert.Equal(Host.Named("boss1(Clone)").transform.position.x - 1, aim.transform.position.x, 1);
        Run("0.6");
        Assert.DoesNotContain(aim, Engine.objects);
        GameObject shot = Host.Named("speedshot(Clone)");
        float before = health.health;
        Run("0.5");
        Assert.Equal(before - 1, health.health);
        Assert.DoesNotContain(shot, Engine.objects);
    }
}
