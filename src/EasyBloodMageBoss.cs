/*
 * Defines the blood mage boss, shown with a flipped human portrait sprite, with a magic damage
 * effect and double the base health; damage stays at the base value.
 */
using UnityEngine;

public class EasyBloodMageBoss : EnemyBoss
{
    public EasyBloodMageBoss(int _level) : base(_level)
    {
        description     = textManager.GetText("EnemyBossDescription_BronzeBloodMage");
        location        = textManager.GetText("EnemyBossLocation_BronzeBloodMage");
        name            = textManager.GetText("EnemyBossName_EasyBloodMage");
        speech          = textManager.GetText("EnemyBossSpeech_EasyBloodMage");
        string lFolder  = "Human";
        spriteName      = "textures/Portraits/HumanFem/Paladin";
        spriteNumber    = 37899;
        spriteFlip      = true;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = HealthMax * 2;
        // Refilled to the doubled maximum so the boss starts at full health; 60 becomes 120.
        Health      = HealthMax;
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        Damage = Damage * 1;
    }
}
