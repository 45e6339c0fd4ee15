/// <summary>
/// Same setup as ManaBurnPlant, but derived straight from PlantBase instead of from it, with a
/// SpoonItem as its drop.
/// </summary>
public class ManaBurnSpoonPlant : PlantBase
{

    public ManaBurnSpoonPlant( int _level )
        : base( _level ) {

        dropItem = new SpoonItem();
		name = textManager.GetText("EnemyName_ManaBurnPlant");
        spriteNumber = 5130;
        this.Effects.AddEffect(typeof(ImmuneMagicEffect));
        this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        
        effects.AddEffect(typeof(NoExperienceEffect));
        effects.AddEffect(typeof(BloodlessEffect));
        effects.AddEffect(typeof(FirstStrikeEffect));
    }
}
