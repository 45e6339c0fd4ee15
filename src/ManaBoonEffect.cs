/// <summary>
/// Applied effect that sets only a localised boon description and a sprite number.
/// </summary>
public class ManaBoonEffect : AppliedEffect {
    public ManaBoonEffect( EffectManager _effectManager ) : base( _effectManager ) {
        Description = TextManager.getTextManager().GetText( "EffectDescription_BoonMana" ); 
        spriteNum = 6163;
    }
}
