/*
 * Defines the enemy summoned by the dragon heart, with a localised name, a fixed sprite and hue,
 * magic damage and no-experience effects, and 25 percent more health than the base setup.
 */
using UnityEngine;

public class DragonHeartEnemy : EnemyBase
{
    public DragonHeartEnemy(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_DragonHeart");
        spriteNumber = 8197;
        hueShift = 0.83f;
        
        Effects.AddEffect(typeof(MagicDamageEffect));
        effects.AddEffect(typeof(NoExperienceEffect));
    }
    
    protected override void SetupLife()
    {
        base.SetupLife();
        
        // The cast truncates, so a base maximum of 50 becomes 62, not 62.5. Health is then
        // refilled to the new maximum.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }
}
