/*
 * Defines an enemy that sets its name, sprite and hue, and carries a pacifist effect wrapping a
 * sub-dungeon event about itself.
 */
using UnityEngine;

public class PenMageDragon : EnemyBase
{
    //---Constructor---
    public PenMageDragon(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PenMageDragon");
        spriteNumber = 8197;
        hueShift = 0.4f;

        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(effects, new PenMageSubDungeonEvent(this)));
    }
}
