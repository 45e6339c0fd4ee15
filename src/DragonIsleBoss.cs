/*
 * Defines the Dragon Isle boss, with a localised description, location, name and speech, a fixed
 * sprite and hue, and a DragonShieldItem drop. It has magic damage and magic retaliation effects
 * and six times the base health.
 */
using UnityEngine;

public class DragonIsleBoss : EnemyBoss
{
    public DragonIsleBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_DragonIsle");
        location = textManager.GetText("EnemyBossLocation_DragonIsle");
        name = textManager.GetText("EnemyBossName_DragonIsle");
        speech = textManager.GetText("EnemyBossSpeech_DragonIsle");
        spriteNumber = 8197;
        hueShift = 0.4f;
        dropItem = new DragonShieldItem();
        
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }
    
    protected override void SetupLife()
    {
        base.SetupLife();
        
        // With a base maximum of 40 this gives 240, and Health then starts full.
        HealthMax = (int)(HealthMax * 6f);
        Health = HealthMax;
    }
}
