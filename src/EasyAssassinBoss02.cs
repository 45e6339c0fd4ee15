/*
 * Defines a troll boss variant that is hidden from the codex, sets no description or location, and
 * has only a physical resist effect plus undead and bloodless effects.
 */
using UnityEngine;

public class EasyAssassinBoss02 : EnemyBoss
{
    public EasyAssassinBoss02(int _level) : base(_level)
    {
        showCodex       = false;
        name            = textManager.GetText("EnemyBossName_EasyTroll");
        speech          = textManager.GetText("EnemyBossSpeech_EasyTroll02");
        spriteNumber    = 8194; // Troll
        hueShift        = 0.5f;
        dropItem        = null;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 75));
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 10f);
        Health      = HealthMax;
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        // Triples the base damage after the base setup, so a base of 12 becomes 36.
        Damage = Damage * 3;
    }
}
