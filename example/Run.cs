#:project ../src/VeteranRambo.csproj
#:property PublishAot=false
// Does the loader's and the game's part: loads the plugin, has a creature hit a player, unloads it.
using System;
using System.Reflection;
using VeteranRambo;

var plugin = new VeteranRamboPlugin();
typeof(VeteranRamboPlugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null);

var player = new Player { name = "Player", m_name = "Player" };
var wolf = new Character { name = "Wolf", m_name = "Wolf" };
player.Damage(new HitData { m_attacker = wolf, m_damage = new DamageTypes { m_slash = 20f } });
Console.WriteLine($"Player health after the wolf's bite: {player.m_health}");

typeof(VeteranRamboPlugin).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null);
