/// <summary>
/// Playerside Boon effect for the Experience boon.
/// </summary>
public class ExperienceBoonEffect : AppliedEffect
{

	/// <summary>
	/// Sets up the reference to the EffectManager. Automatically adds the effect to the EffectManager.
	/// </summary>
	/// <param name="_effectManager">Can NOT be null.</param>
	public ExperienceBoonEffect( EffectManager _effectManager )
	: base ( _effectManager ) {
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonExperience");
		// This shares sheet 6 with the enemy effect icons and, unlike the other boons, sets no
		// border style.
		spriteNum = (6 << 10) + 25;
	}
}
