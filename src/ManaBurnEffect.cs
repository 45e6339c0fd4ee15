/// <summary>
/// Mana burn effect. After the base Apply, it queues a mana burn sound with flag true if the
/// affected-entity bits include Player, and with flag false if they include Enemy. With both bits
/// set, both sounds are queued.
/// </summary>
public class ManaBurnEffect : AppliedEffect {
    public ManaBurnEffect( EffectManager _effectManager ) : base( _effectManager ) {
        Description = TextManager.getTextManager().GetText( "EffectDescription_ManaBurnEffect" );
        ShortDescription = TextManager.getTextManager().GetText( "EffectShortDescription_ManaBurnEffect" );
        spriteNum = 47144;
        borderStyle = 1;
    }

    public override void Apply() {
        base.Apply();

        if (((int)effectManager.AffectedEntity & (int)Affects.Player) > 0) {
            EventManager.AddEvent(new AudioManaburnEvent(0, true));
        }

        if (((int)effectManager.AffectedEntity & (int)Affects.Enemy) > 0) {
            EventManager.AddEvent(new AudioManaburnEvent(0, false)); 
        }
    }
}
