/// <summary>
/// An applied effect hidden from the codex, whose texts come from the Tinker Merchant keys, with
/// sprite 47211 and border style 72.
/// </summary>
public class TinkerMerchantEffect : AppliedEffect {
	
	public TinkerMerchantEffect( EffectManager _effectManager ) : base ( _effectManager )
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText( "EffectDescription_Tinker_Merchant" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_Tinker_Merchant" );
		
		spriteNum = 47211; 
		borderStyle = 72;
	}
}
