/*
 * Drives the fight through the Game helpers: each test starts play, mostly with the spawner off
 * via Quiet, places hazards with Spawn, advances time or presses keys with Run, then checks
 * health, anger, sounds and which objects are active. Health starts at 3, as the O+R test shows
 * when it restores it. The boss test at the end reaches the boss by setting the spawner's count
 * and empties boss health with full-anger skills.
 */
using UnityEngine;
using Xunit;

public class FightTests : Game
{
    [Fact]
    public void HitsCostHealthWithASecondOfImmunityAndZeroEndsTheGame()
    {
        // Two bullets placed together cost one point, 3 to 2, because the second lands inside the
        // immunity window.
        damage health = Quiet();
        Spawn("bullet", -4, -2.5f);
        Spawn("bullet", -4, -2.5f);
        Run("0.1");
        Assert.Equal(2, health.health);
        Assert.Contains("sound: 受伤1", printed.ToString());
        Assert.False(Host.Named("three").activeSelf);
        // Placed 0.1 s after the hit, this bullet reaches the player while still immune, so health
        // stays at 2.
        Spawn("bullet", -4, -2.5f);
        Run("0.5");
        Assert.Equal(2, health.health);
        // A further second lets immunity lapse, so the next bullet costs the second point and
        // hides the "two" icon.
        Run("1");
        Spawn("bullet", -4, -2.5f);
        Run("0.5");
        Assert.Equal(1, health.health);
        Assert.False(Host.Named("two").activeSelf);
        Run("1");
        // The third hit takes health from 1 to 0, which turns off the spawner, boss attack and
        // player and shows the game-over screen.
        Spawn("bullet", -4, -2.5f);
        Run("0.5");
        Assert.False(Host.Named("bulletctr").activeSelf || Host.Named("bossattack").activeSelf || Host.Named("player").activeSelf);
        Assert.True(Host.Named("gameover").activeSelf);
        Assert.False(Host.Named("one").activeSelf);
    }

    [Fact]
    public void HoldingOAndRSetsHealthTo1000AndBack()
    {
        damage health = Quiet();
        // Holding O and R together sets health to 1000; pressing them one after the other changes
        // nothing, and holding both again restores 3.
        Run("O+R");
        Assert.Equal(1000, health.health);
        Run("O", "R");
        Assert.Equal(1000, health.health);
        Run("O+R");
        Assert.Equal(3, health.health);
    }

    [Fact]
    public void JStrikesForItsTimeAndBreaksABlockForAnger()
    {
        damage health = Quiet();
        PolygonCollider2D hitbox = Get<PolygonCollider2D>("attack");
        // J plays its sound and enables the attack collider, which is disabled again within 0.35
        // s.
        Run("J");
        Assert.Contains("sound: 技能1", printed.ToString());
        Assert.True(hitbox.enabled);
        Run("0.35");
        Assert.False(hitbox.enabled);
        angercotrol anger = Get<angercotrol>("Control");
        GameObject block = Spawn("block", -1, -3);
        // The block at x = -1 is reached within 0.1 s; the strike removes it for 4 anger, while at
        // health 2 a break gives 6 more, 4 to 10.
        Run("0.1", "J", "0.1");
        Assert.DoesNotContain(block, Engine.objects);
        Assert.Equal(4, anger.Anger);
        health.health = 2;
        Spawn("block", -1, -3);
        Run("0.1", "J", "0.1");
        Assert.Equal(10, anger.Anger);
    }

    [Fact]
    public void NearMissGivesAngerUpTo24()
    {
        Quiet();
        angercotrol anger = Get<angercotrol>("Control");
        Spawn("bullet", 0, -2.5f);
        // Jumping over a bullet at the player's x gives 4 anger with no damage; from 22 the next
        // near miss stops at 24, not 26.
        Run("0.1", "W", "0.5");
        Assert.Equal(4, anger.Anger);
        Assert.Equal(3, Get<damage>("player").health);
        anger.Anger = 22;
        Run("1.5");
        Spawn("bullet", 0, -2.5f);
        Run("0.1", "W", "0.5");
        Assert.Equal(24, anger.Anger);
    }

    [Fact]
    public void SpaceAtFullAngerFiresTheSkillThatClearsTheWay()
    {
        Quiet();
        angercotrol anger = Get<angercotrol>("Control");
        anger.Anger = 12;
        // At 12 of 24 anger, Space only shows a half-full bar and creates no skill.
        Run("Space");
        Assert.Equal(0.5f, anger.Bar.fillAmount);
        Assert.Null(Host.Named("skill(Clone)"));
        anger.Anger = 24;
        Run("Space");
        Assert.Contains("sound: 技能3", printed.ToString());
        // At 24, Space plays the skill sound, places the skill near x = -5 and empties anger to 0.
        Assert.Equal(-5, Host.Named("skill(Clone)").transform.position.x, 1);
        Assert.Equal(0, anger.Anger);
        GameObject block = Spawn("block", 2, -3);
        GameObject bullet = Spawn("bullet", 4, 0);
        GameObject blank = Spawn("blank", 1, -3);
        // Within 0.5 s the skill removes the block and bullet ahead of it but leaves the blank.
        Run("0.5");
        Assert.DoesNotContain(block, Engine.objects);
        Assert.DoesNotContain(bullet, Engine.objects);
        Assert.Contains(blank, Engine.objects);
    }
}

public class BossTests : Game
{
    [Fact]
    public void BossComesAfter30SpawnsLosesHealthToSkillsAndEndsInVictory()
    {
        // O+R holds health at 1000 while the spawner runs.
        Run("Play", "O+R", "0.1");
        Get<bulletcloner>("bulletctr").count = 30;
        // A count of 30 brings no boss; 31 does, and it also switches off the spawner and shows
        // the boss attack, bar and name.
        Run("0.1");
        Assert.Null(Host.Named("boss1(Clone)"));
        Get<bulletcloner>("bulletctr").count = 31;
        Run("0.1");
        Assert.False(Host.Named("bulletctr").activeSelf);
        Assert.True(Host.Named("bossattack").activeSelf && Host.Named("bosshealthbar").activeSelf && Host.Named("bossname1").activeSelf);
        Run("2");
        Assert.Equal(6.99f, Host.Named("boss1(Clone)").transform.position.x, 1);
        bosshealth health = Get<bosshealth>("bosshealth");
        Get<angercotrol>("Control").Anger = 24;
        // One full-anger skill costs the boss one of its 6 points, so the bar reads 5/6.
        Run("Space", "2");
        Assert.Equal(5, health.Gethealth);
        Assert.Equal(5 / 6f, Get<UnityEngine.UI.Image>("bosshealthbar").fillAmount, 2);
        health.Gethealth = 4;
        Run("0.1");
        Assert.True(Host.Named("boss1(Clone)").activeSelf);
        // At 4 points the first form stays; at 3 it gives way to the second form and its name.
        health.Gethealth = 3;
        Run("0.1");
        Assert.False(Host.Named("boss1(Clone)").activeSelf);
        Assert.True(Host.Named("boss2(Clone)").activeSelf && Host.Named("bossname2").activeSelf);
        Assert.False(Host.Named("bossname1").activeSelf);
        Get<angercotrol>("Control").Anger = 24;
        Run("Space", "2");
        Assert.Equal(2, health.Gethealth);
        // Zero boss health shows victory and stops the boss attack and the second form.
        health.Gethealth = 0;
        Run("0.1");
        Assert.True(Host.Named("victory").activeSelf);
        Assert.False(Host.Named("bossattack").activeSelf || Host.Named("boss2(Clone)").activeSelf);
    }
}
