/*
 * Enemy with the avatar sprite and hue, given physical immunity, curse strike and no-experience
 * effects.
 */
using UnityEngine;

public class AvatarStatue : EnemyBase
{
    public AvatarStatue(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyBossName_AvatarStatue");
        spriteNumber = 8199;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(ImmunePhysicalEffect));
        Effects.AddEffect(typeof(CurseStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Base life setup runs first, then max health is overwritten to 1 regardless of level.
        HealthMax = 1;
        Health = HealthMax;
    }
}
