/// <summary>
/// Playerside Boon effect for the Enlighten boon.
/// </summary>
public class EnlightenBoonEffect : AppliedEffect
{

	/// <summary>
	/// Sets up the reference to the EffectManager.
	/// </summary>
	/// <param name="_effectManager">Can NOT be null</param>
	public EnlightenBoonEffect( EffectManager _effectManager )
	: base ( _effectManager ) {
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonEnlighten");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonEnlighten");
		// The sprite index is packed as sheet << 10 plus an index within the sheet.
		spriteNum = (51 << 10) + 57;
		// Border style 1 marks this as a boon icon, as in the other boon effects.
		borderStyle = 1;
	}
}
