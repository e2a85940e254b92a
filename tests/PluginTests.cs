/*
 * Checks the plugin's patch end to end: xUnit builds a fresh instance per test, loading the plugin
 * through Awake, and Dispose unloads it through OnDestroy. Each test sends a 10-slash hit through
 * Character.Damage and checks the hit's damage and the victim's health. Only a creature hitting a
 * player should have every damage field set to 100000000. Player attackers, training-dummy
 * attackers by faction or either name, a null attacker, non-player victims, a switched-off config
 * and an unloaded plugin should all keep the 10 damage.
 */
using System;
using System.Reflection;
using VeteranRambo;
using Xunit;

// One class, so the tests run one after another: the patch is process-wide.
public class PluginTests : IDisposable
{
    private readonly VeteranRamboPlugin _plugin = new VeteranRamboPlugin();

    // Loads the plugin as the loader does.
    public PluginTests()
    {
        Call("Awake");
    }

    public void Dispose()
    {
        Call("OnDestroy");
    }

    private void Call(string method)
    {
        // Awake and OnDestroy are non-public, so they are found by reflection and invoked with no
        // arguments.
        typeof(VeteranRamboPlugin).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(_plugin, null);
    }

    private static HitData Hit(Character attacker, Character victim)
    {
        var hit = new HitData { m_attacker = attacker, m_damage = new DamageTypes { m_slash = 10f } };
        victim.Damage(hit);
        return hit;
    }

    private static void AssertKept(Character attacker, Character victim)
    {
        HitData hit = Hit(attacker, victim);
        // A kept hit takes the victim from 100 health to 90.
        Assert.Equal(10f, hit.m_damage.GetTotalDamage());
        Assert.Equal(90f, victim.m_health);
    }

    [Fact]
    public void CreatureHitOnPlayerIsLethal()
    {
        var player = new Player();
        HitData hit = Hit(new Character { m_name = "Wolf" }, player);

        Assert.All(typeof(DamageTypes).GetFields(), field => Assert.Equal(100000000f, field.GetValue(hit.m_damage)));
        Assert.True(player.m_health <= 0f);
    }

    [Fact]
    public void OtherHitsKeepTheirDamage()
    {
        AssertKept(new Player(), new Player());
        AssertKept(new Character { m_faction = Character.Faction.TrainingDummy }, new Player());
        AssertKept(new Character { name = "TrainingDummy" }, new Player());
        AssertKept(new Character { m_name = "TrainingDummy" }, new Player());
        AssertKept(null, new Player());
        AssertKept(new Character(), new Character());
    }

    [Fact]
    public void SwitchedOffHitKeepsItsDamage()
    {
        ModConfig.Enabled.Value = false;
        AssertKept(new Character(), new Player());
    }

    [Fact]
    public void UnloadedHitKeepsItsDamage()
    {
        Call("OnDestroy");
        AssertKept(new Character(), new Player());
    }
}
