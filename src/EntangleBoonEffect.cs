/// <summary>
/// Playerside Boon effect for the Entangle boon.
/// </summary>
public class EntangleBoonEffect : AppliedEffect
{

	/// <summary>
	/// Sets up the reference to the EffectManager.
	/// </summary>
	/// <param name="_effectManager">Can NOT be null</param>
	public EntangleBoonEffect( EffectManager _effectManager )
	: base ( _effectManager ) {
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonEntangle");
		// The sprite is sheet 51, index 41, using the same packing as the other boon icons.
		spriteNum = (51 << 10) + 41;
		borderStyle = 1;
	}
}
