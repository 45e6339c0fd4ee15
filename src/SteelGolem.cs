/*
 * Builds a steel golem enemy with a localized name, sprite settings, a physical resistance effect
 * and the curse strike effect.
 */
using System.Xml.Serialization;

public class SteelGolem : EnemyBase {

    public SteelGolem(int _level)
        : base(_level) {

        name = textManager.GetText("EnemyName_SteelGolem");
        spriteNumber = 0x2000;
        hueShift = 0.5f;

        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 25f, 100));

        Effects.AddEffect(typeof(CurseStrikeEffect));
	
    }

 
}
