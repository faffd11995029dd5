#:project ../src/SurvivorBalancePass.csproj
#:property PublishAot=false
using EntityStates.CaptainSupplyDrop;
using EntityStates.Commando.CommandoWeapon;
using EntityStates.Mage.Weapon;

// The host's part: the loader calls Awake, then the game enters each state.
new OldSurvivorRebalance.SurvivorBuffer().Awake();
var fmj = new FireFMJ();
fmj.OnEnter();
new Flamethrower().OnEnter();
new ShockZoneMainState().OnEnter();
Console.WriteLine($"FireFMJ: {fmj.damageCoefficient}, Flamethrower: {Flamethrower.radius}, ShockZoneMainState: {ShockZoneMainState.shockRadius}");
foreach (var (path, prefab) in UnityEngine.Resources.prefabs)
    foreach (var component in prefab.components)
        foreach (var field in component.GetType().GetFields())
            Console.WriteLine($"{path}: {component.GetType().Name}.{field.Name} = {field.GetValue(component)}");
