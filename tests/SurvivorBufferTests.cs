using System.Linq;
using EntityStates.CaptainSupplyDrop;
using EntityStates.Mage.Weapon;
using RoR2;
using RoR2.Projectile;
using UnityEngine;
using Xunit;

public class SurvivorBufferTests
{
    static T Awake<T>(string path)
    {
        new OldSurvivorRebalance.SurvivorBuffer().Awake();
        return Resources.Load<GameObject>(path).GetComponent<T>();
    }

    [Fact]
    public void Commando()
    {
        Assert.Equal(200, Awake<ProjectileSimple>("prefabs/projectiles/fmj").velocity);
        var state = new EntityStates.Commando.CommandoWeapon.FireFMJ();
        state.OnEnter();
        Assert.Equal(4, state.damageCoefficient);
    }

    [Fact]
    public void Artificer()
    {
        Assert.Equal(0.75f, Awake<AntiGravityForce>("prefabs/projectiles/MageLightningBombProjectile").antiGravityCoefficient);
        Flamethrower.radius = 2;
        new Flamethrower().OnEnter();
        Assert.Equal(1.5f, Flamethrower.radius);
    }

    [Fact]
    public void Captain()
    {
        var explosion = Awake<ProjectileImpactExplosion>("prefabs/projectiles/CaptainTazer");
        Assert.Equal((6f, 2f), (explosion.blastRadius, explosion.blastDamageCoefficient));
        new ShockZoneMainState().OnEnter();
        Assert.Equal(10, ShockZoneMainState.shockRadius);
    }

    [Fact]
    public void Mercenary() => Assert.Equal(2, Awake<CharacterBody>("Prefabs/CharacterBodies/MercBody").baseRegen);

    [Fact]
    public void Engineer()
    {
        var drivers = Resources.Load<GameObject>("Prefabs/CharacterMasters/EngiWalkerTurretMaster").GetComponentsInChildren<RoR2.CharacterAI.AISkillDriver>();
        var unnamed = drivers.Single(d => d.customName == null);
        (unnamed.minDistance, unnamed.maxDistance) = (1, 2);
        new OldSurvivorRebalance.SurvivorBuffer().Awake();
        Assert.Equal(new[] { ("ChaseAndFireAtEnemy", 5f, 15f), ("StrafeAndFireAtEnemy", 3f, 15f), (null, 1f, 2f) },
            drivers.Select(d => (d.customName, d.minDistance, d.maxDistance)));
    }
}
