/// <summary>
/// An applied effect hidden from the codex, whose texts come from the Tinker Macguyver keys, with
/// sprite 47210 and border style 72.
/// </summary>
public class TinkerMacguyverEffect : AppliedEffect {

	public TinkerMacguyverEffect( EffectManager _effectManager ) : base ( _effectManager )
	{
		showCodex = false;
		Description = TextManager.getTextManager().GetText( "EffectDescription_Tinker_Macguyver" );
		ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_Tinker_Macguyver" );
		
		spriteNum = 47210; 
		borderStyle = 72;
	}
}
