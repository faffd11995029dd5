using UnityEngine;
using BepInEx;
using RoR2;


namespace OldSurvivorRebalance
{
    //This attribute specifies that we have a dependency on a given BepInEx Plugin.
    //It's to tell BepInEx to initialize R2API before this plugin.
    [BepInDependency("com.bepis.r2api")]
    
    //This attribute is required, and lists metadata for your plugin.
    [BepInPlugin("com.moddev.SurvivorBalancePass", "SurvivorBalancePass", "1.0.0")]
    
    //This is the main declaration of our plugin class.
    //BepInEx searches for all classes inheriting from BaseUnityPlugin to initialize on startup.
    //BaseUnityPlugin itself inherits from MonoBehaviour,
    //so you can use this as a reference for what you can declare and use in your plugin class: https://docs.unity3d.com/ScriptReference/MonoBehaviour.html
    public class SurvivorBuffer : BaseUnityPlugin
    {
        public void Awake()
        {
            
            // Resources.Load returns the shared prefab, so edits here apply to every projectile
            // spawned from it afterwards.
            GameObject fmj = Resources.Load<GameObject>("prefabs/projectiles/fmj");
            RoR2.Projectile.ProjectileSimple projectileSimple = fmj.GetComponentInChildren<RoR2.Projectile.ProjectileSimple>();
            projectileSimple.velocity = 200;
            
            GameObject lightningBomb = Resources.Load<GameObject>("prefabs/projectiles/MageLightningBombProjectile");
            AntiGravityForce antiGravityForce = lightningBomb.GetComponentInChildren<AntiGravityForce>();
            antiGravityForce.antiGravityCoefficient = .75f;

            GameObject captainTazer = Resources.Load<GameObject>("prefabs/projectiles/CaptainTazer");
            var captainTazerExplosion = captainTazer.GetComponentInChildren<RoR2.Projectile.ProjectileImpactExplosion>();
            captainTazerExplosion.blastRadius = 6f;
            captainTazerExplosion.blastDamageCoefficient = 2f;

            // GetComponent looks only on the root object, unlike the GetComponentInChildren calls
            // above.
            var mercBody = Resources.Load<GameObject>("Prefabs/CharacterBodies/MercBody").GetComponent<CharacterBody>();
            mercBody.baseRegen = 2f;

            var turret = Resources.Load<GameObject>("Prefabs/CharacterMasters/EngiWalkerTurretMaster");
            // Only drivers with these two custom names are changed; any other driver keeps its
            // ranges, and a missing name simply matches nothing.
            foreach (var item in turret.GetComponentsInChildren<RoR2.CharacterAI.AISkillDriver>())
            {
                if (item.customName == "ChaseAndFireAtEnemy")
                {
                    // Keep minDistance below maxDistance so the range stays non-empty, here 5 to
                    // 15.
                    item.maxDistance = 15;
                    item.minDistance = 5;
                }
                if (item.customName == "StrafeAndFireAtEnemy")
                {
                    item.maxDistance = 15;
                    item.minDistance = 3;
                }
            }
            // The hook sets the coefficient before calling orig, so the original OnEnter fires the
            // shot with 4 instead of its own value; setting it after orig would have no effect on
            // that shot.
            On.EntityStates.Commando.CommandoWeapon.FireFMJ.OnEnter += (orig, self) =>
            {
                self.damageCoefficient = 4f;
                orig(self);
            };
            On.EntityStates.Mage.Weapon.Flamethrower.OnEnter += (orig, self) =>
            {
                // radius is static, so this changes every flamethrower; it is reassigned on each
                // entry before orig so the original state reads 1.5 when it builds the attack.
                EntityStates.Mage.Weapon.Flamethrower.radius = 1.5f;
                orig(self);
            };
            On.EntityStates.CaptainSupplyDrop.ShockZoneMainState.OnEnter += (orig, self) =>
            {
                EntityStates.CaptainSupplyDrop.ShockZoneMainState.shockRadius = 10f;
                orig(self);
            };
        }
    }
    
}
