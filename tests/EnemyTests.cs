/*
 * Exercises enemy combat in a level built by the test. Entering the territory trigger agroes the
 * enemy, and strikes lower its entity HP. A kill records the defeat in MotherBrain, leaves gold or
 * a reward, and removes the enemy. MakeEnemy pairs the enemy with its entity from Switchboard.
 * Strike is the only way these tests deal damage, so every hit goes through the player's damage
 * messages.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    // An enemy as a scene holds it: Territory at child 0, the mesh at child 1, Vulnerable, the bite.
    public static Enemy MakeEnemy(int id, Vector3 at)
    {
        GameObject root = new GameObject("Enemy");
        root.transform.position = at;
        Enemy enemy = root.AddComponent<Enemy>();
        enemy.EntityId = id;
        // EntityId and ent come from the same id so the component and its entity agree.
        enemy.ent = Switchboard.GetEntity(id);
        root.AddComponent<Animator>();
        root.AddComponent<Rigidbody>();
        root.AddComponent<BoxCollider>();
        root.AddComponent<AudioSource>();
        GameObject territory = Child(root, "Territory");
        territory.AddComponent<Territory>();
        territory.AddComponent<SphereCollider>().isTrigger = true;
        Child(root, "Mesh").AddComponent<SkinnedMeshRenderer>();
        GameObject vulnerable = Child(root, "Vulnerable");
        vulnerable.AddComponent<Vulnerable>();
        vulnerable.AddComponent<BoxCollider>().isTrigger = true;
        enemy.dmgTrigger = Child(root, "Bite");
        enemy.dmgTrigger.tag = "DamageTrigger";
        enemy.dmgTrigger.AddComponent<BoxCollider>().isTrigger = true;
        enemy.dmgTrigger.SetActive(false);
        return enemy;
    }

    static void Strike(Enemy enemy)
    {
        // Damage is looked up only after StartDamage because neither Level nor Player builds an
        // object of that name; EndDamage closes the hit and the frame lets it take effect.
        Host.Send(Find("Player"), "StartDamage");
        Enter(enemy.transform.Find("Vulnerable").gameObject, Find("Damage"));
        Host.Send(Find("Player"), "EndDamage");
        Host.Frame();
    }

    [Fact]
    public void EnemyAgroesTakesTheFormulaDamageAndDiesLeavingGold()
    {
        NewGame(0, () => { Level(); MakeEnemy(1, new Vector3(0, 0, 5)); });
        Enemy enemy = Object.FindObjectOfType<Enemy>();
        Enter(Find("Territory"), Find("Player"));
        Assert.Equal("Agro", enemy.GetComponent<Animator>().triggers.Last());

        Strike(enemy);
        // The first strike is expected to leave 36 HP (42 − 6).
        Assert.Equal(42 - 6, enemy.ent.GetHP());
        Assert.Equal("Triceratops", TextOf("EnemyName"));
        Assert.Equal("Triceratops", MotherBrain.LastEnemy);

        // At 6 per strike, six more strikes take the remaining 36 HP to 0.
        for (int i = 0; i < 6; i++)
        {
            Host.Run(0.6f);
            Strike(enemy);
        }
        // The defeat is recorded by the hash of the enemy's spawn position rather than by its id.
        Assert.Contains(new Vector3(0, 0, 5).GetHashCode(), MotherBrain.DefeatedEnemies);
        Assert.Equal(1, MotherBrain.Mastery);
        Assert.InRange(Object.FindObjectsOfType<Gold>().Length, 1, 2);
        Host.Run(0.4f);
        Assert.True(enemy == null);
    }

    [Theory]
    [InlineData(100f, false, 1f, "Atk")]
    [InlineData(0f, false, 1f, null)]
    [InlineData(100f, true, 5f, "Walk")]
    [InlineData(100f, true, 1f, "Atk")]
    public void EnemyDecidesByAggressionAndDistance(float aggression, bool walks, float z, string decision)
    {
        NewGame(0, () =>
        {
            Level();
            Enemy made = MakeEnemy(1, new Vector3(0, 0, z));
            made.aggression = aggression;
            made.walkBehavior = walks;
        });
        Enter(Find("Territory"), Find("Player"));
        Host.Run(1.5f);

        // The whole trigger list is compared, so within 1.5 s the enemy must fire exactly one
        // decision after Agro, or none at aggression 0; a walking enemy 5 units away walks, and at
        // 1 unit it attacks.
        string[] expected = decision == null ? new[] { "Agro" } : new[] { "Agro", decision };
        Assert.Equal(expected, Object.FindObjectOfType<Enemy>().GetComponent<Animator>().triggers);
    }

    [Theory]
    [InlineData(1, 0f, false, "Triceratops")]
    [InlineData(1, 3f, true, "Triceratops")]
    [InlineData(2, 3f, false, "Column Face  *Earth")]
    public void DefeatedEnemyStaysGoneWhenTheLevelLoadsAgain(int id, float moved, bool back, string shown)
    {
        Vector3 at = new Vector3(0, 0, 5);
        NewGame(0, () => { Level(); MakeEnemy(id, at); });
        Enemy enemy = Object.FindObjectOfType<Enemy>();
        // HP is set to 0 first so the single strike is the killing one.
        enemy.ent.SetHP(0);
        Strike(enemy);
        Assert.Equal(shown, TextOf("EnemyName"));
        Assert.Equal(id == 2, MotherBrain.DefeatedBosses.Contains(2));

        Host.Run(0.5f);
        // The level lambda captured the variable at, so moving it moves where the reloaded enemy
        // spawns; moved by 3, the ordinary enemy's position hash no longer matches and it returns,
        // while the boss, kept by id in DefeatedBosses, stays gone.
        at.x += moved;
        Host.LoadScene("GreyOne");
        Host.Frame();
        Assert.Equal(back, Object.FindObjectOfType<Enemy>() != null);
        Assert.Equal(back, Find("Small-Text(Clone)") != null);
    }

    [Theory]
    [InlineData(1, false, "")]
    [InlineData(25, true, "EvilTwo")]
    public void RewardEnemyDropsAChestOrAPortal(int id, bool portal, string destination)
    {
        NewGame(0, () =>
        {
            Level();
            Enemy made = MakeEnemy(id, new Vector3(0, 0, 5));
            made.rewardChest = 7;
            made.portalDrop = portal;
            made.chestPrefab = new GameObject("Reward");
            made.chestPrefab.AddComponent<Chest>();
            made.chestPrefab.AddComponent<Fountain>();
            made.chestPrefab.AddComponent<AudioSource>();
            Child(made.chestPrefab, "Shimmer").AddComponent<ParticleSystem>();
        });
        Enemy enemy = Object.FindObjectOfType<Enemy>();
        enemy.ent.SetHP(0);
        Strike(enemy);

        GameObject drop = GameObject.FindGameObjectWithTag("Drop");
        // With portalDrop and id 25 the drop carries chest id 0 and destination EvilTwo; otherwise
        // it keeps rewardChest 7 and an empty destination.
        Assert.Equal(portal ? 0 : 7, drop.GetComponent<Chest>().chestId);
        Assert.Equal(destination, drop.GetComponent<Fountain>().destinationScene);
    }
}
