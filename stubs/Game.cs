// Stand-in for the game, its engine, BepInEx and the generated On.* hooks: only what
// src/SurvivorBuffer.cs uses.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2.CharacterAI;
using RoR2.Projectile;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class GameObject
    {
        // A stand-in prefab holds all its components on its root.
        public object[] components;
        public GameObject(params object[] components) => this.components = components;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() => GetComponent<T>();
        public T[] GetComponentsInChildren<T>() => components.OfType<T>().ToArray();
    }

    public static class Resources
    {
        // The game's prefabs by path, in any case.
        public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase)
        {
            ["Prefabs/Projectiles/FMJ"] = new GameObject(new ProjectileSimple { velocity = 120 }),
            ["Prefabs/Projectiles/MageLightningBombProjectile"] = new GameObject(new RoR2.AntiGravityForce { antiGravityCoefficient = 0.3f }),
            ["Prefabs/Projectiles/CaptainTazer"] = new GameObject(new ProjectileImpactExplosion { blastRadius = 2, blastDamageCoefficient = 1 }),
            ["Prefabs/CharacterBodies/MercBody"] = new GameObject(new RoR2.CharacterBody { baseRegen = 1 }),
            ["Prefabs/CharacterMasters/EngiWalkerTurretMaster"] = new GameObject(
                new AISkillDriver { customName = "ChaseAndFireAtEnemy", maxDistance = 60 },
                new AISkillDriver { customName = "StrafeAndFireAtEnemy", maxDistance = 30 },
                new AISkillDriver { maxDistance = float.PositiveInfinity }),
        };

        public static T Load<T>(string path) where T : class => prefabs.TryGetValue(path, out var prefab) ? prefab as T : null;
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
    public class BepInDependency : Attribute { public BepInDependency(string guid) { } }
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
}

namespace RoR2
{
    public class AntiGravityForce { public float antiGravityCoefficient; }
    public class CharacterBody { public float baseRegen; }
}

namespace RoR2.Projectile
{
    public class ProjectileSimple { public float velocity; }
    public class ProjectileImpactExplosion { public float blastRadius, blastDamageCoefficient; }
}

namespace RoR2.CharacterAI { public class AISkillDriver { public string customName; public float minDistance, maxDistance; } }
namespace EntityStates.Commando.CommandoWeapon { public class FireFMJ { public float damageCoefficient = 3; public void OnEnter() => On.Hooks<FireFMJ>.Enter(this); } }
namespace EntityStates.Mage.Weapon { public class Flamethrower { public static float radius = 2; public void OnEnter() => On.Hooks<Flamethrower>.Enter(this); } }
namespace EntityStates.CaptainSupplyDrop { public class ShockZoneMainState { public static float shockRadius = 5; public void OnEnter() => On.Hooks<ShockZoneMainState>.Enter(this); } }

namespace On
{
    // Entering a state runs its hooks, the last added outermost, and innermost its own, empty here.
    public class Hooks<T>
    {
        public static event Action<Action<T>, T> OnEnter;

        public static void Enter(T self) => (OnEnter?.GetInvocationList() ?? new Delegate[0]).Cast<Action<Action<T>, T>>()
            .Aggregate((Action<T>)(state => { }), (orig, hook) => state => hook(orig, state))(self);
    }
}

namespace On.EntityStates.Commando.CommandoWeapon { public class FireFMJ : Hooks<global::EntityStates.Commando.CommandoWeapon.FireFMJ> { } }
namespace On.EntityStates.Mage.Weapon { public class Flamethrower : Hooks<global::EntityStates.Mage.Weapon.Flamethrower> { } }
namespace On.EntityStates.CaptainSupplyDrop { public class ShockZoneMainState : Hooks<global::EntityStates.CaptainSupplyDrop.ShockZoneMainState> { } }
