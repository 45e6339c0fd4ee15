/// <summary>
/// An applied effect hidden from the codex, whose texts come from the Tinker Negotiator keys, with
/// sprite 47212 and border style 72.
/// </summary>
public class TinkerNegotiatorEffect : AppliedEffect {

	public TinkerNegotiatorEffect( EffectManager _effectManager ) : base ( _effectManager )
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText( "EffectDescription_Tinker_Negotiator" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_Tinker_Negotiator" );
		
		spriteNum = 47212; 
		borderStyle = 72;
	}
}
