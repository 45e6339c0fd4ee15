/// <summary>
/// Mana burn plant that drops a WarlordGoatHornItem, with its hue shifted by 0.5. It adds magic
/// immunity, mana burn strike, no experience, bloodless and first strike effects.
/// </summary>
public class ManaBurnHornPlant : PlantBase {

    public ManaBurnHornPlant( int _level )
        : base( _level ) {

        dropItem = new WarlordGoatHornItem();
		name = textManager.GetText("EnemyName_ManaBurnPlant");
        spriteNumber = 5130;
        hueShift = 0.5f;
        this.Effects.AddEffect(typeof(ImmuneMagicEffect));
        this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffect(typeof(NoExperienceEffect));
        effects.AddEffect(typeof(BloodlessEffect));
        effects.AddEffect(typeof(FirstStrikeEffect));
    }

}
