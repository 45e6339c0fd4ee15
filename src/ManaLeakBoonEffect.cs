/// <summary>
/// Applied effect that sets only a localised mana leak boon description and a sprite number.
/// </summary>
public class ManaLeakBoonEffect : AppliedEffect {
    public ManaLeakBoonEffect( EffectManager _effectManager ) : base( _effectManager ) {
        Description = TextManager.getTextManager().GetText( "EffectDescription_BoonManaLeak" ); 
        spriteNum = 6164;
    }
}
