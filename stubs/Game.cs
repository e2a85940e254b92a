// Stand-in for the game's classes that the patch uses, not the game itself: a character takes a hit
// through the same private RPC_Damage that the game's RPC calls, and loses its total damage in health.
using System.Runtime.CompilerServices;

public class Character
{
    public enum Faction
    {
        Creatures,
        TrainingDummy
    }

    public string name;
    public string m_name;
    public Faction m_faction;
    public float m_health = 100f;

    public Faction GetFaction()
    {
        return m_faction;
    }

    public void Damage(HitData hit)
    {
        RPC_Damage(0L, hit);
    }

    // Not inlined, so a call from Damage always reaches the patched method.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RPC_Damage(long sender, HitData hit)
    {
        m_health -= hit.m_damage.GetTotalDamage();
    }
}

public class Player : Character
{
}

public class HitData
{
    public DamageTypes m_damage;
    public Character m_attacker;

    public Character GetAttacker()
    {
        return m_attacker;
    }
}

public struct DamageTypes
{
    public float m_damage;
    public float m_blunt;
    public float m_slash;
    public float m_pierce;
    public float m_chop;
    public float m_pickaxe;
    public float m_fire;
    public float m_frost;
    public float m_lightning;
    public float m_poison;
    public float m_spirit;

    public float GetTotalDamage()
    {
        return m_damage + m_blunt + m_slash + m_pierce + m_chop + m_pickaxe + m_fire + m_frost
            + m_lightning + m_poison + m_spirit;
    }
}
