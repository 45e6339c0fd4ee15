/*
 * Boss enemy with fixed texts, sprite, hue and a MageFistItem drop, given resist effects built
 * with 25 physical and 75 magic, a berserker effect built with 0.25, and six times the base
 * health.
 */
using UnityEngine;

public class AvatarBoss : EnemyBoss
{
    public AvatarBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_Avatar");
        location = textManager.GetText("EnemyBossLocation_Avatar");
        name = textManager.GetText("EnemyBossName_Avatar");
        speech = textManager.GetText("EnemyBossSpeech_Avatar");
        spriteNumber = 8199;
        hueShift = 0.5f;
        dropItem = new MageFistItem();
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75, 100));
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.25f));
    }

    protected override void SetupLife()
    {
        // Health is reset after scaling so the boss starts full, e.g. a base max of 40 becomes
        // 240.
        base.SetupLife();
        HealthMax *= 6;
        Health = HealthMax;
    }
}
