/// <summary>
/// Erode version of the PlantBase enemy.
/// </summary>
public class ErodePlant : PlantBase
{

	/// <summary>
	/// Public constructor for the enemy.
	/// </summary>
	/// <param name="_level">Level to set the enemy's stats too.</param>
	public ErodePlant(int _level)
		: base(_level)
	{
        // The plant cannot be fought for experience or for blood, applies curse strikes and acts
        // slowly; the effects are added in the constructor.
        name = textManager.GetText("EnemyName_ErodePlant");
        spriteNumber = (5 << 10) + 7;
		// The hue shift recolours the shared plant sprite for this variant.
		hueShift = 0.44f;
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(CurseStrikeEffect));
        Effects.AddEffect(typeof(SlowedEffect));
    }
}
