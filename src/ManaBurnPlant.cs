/// <summary>
/// Plant enemy with magic immunity, mana burn strikes, first strike, bloodless and no-experience
/// effects. It sets no drop item; ManaBurnSalvePlant adds one.
/// </summary>
public class ManaBurnPlant : PlantBase
{

    public ManaBurnPlant( int _level )
        : base( _level ) {
		name = textManager.GetText("EnemyName_ManaBurnPlant");
        spriteNumber = 5130;
        this.Effects.AddEffect(typeof(ImmuneMagicEffect));
        this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffect(typeof(NoExperienceEffect));
        effects.AddEffect(typeof(BloodlessEffect));
        effects.AddEffect(typeof(FirstStrikeEffect));
    }

}
