/// <summary>
/// The Pactmaker's spirit pact; PactmakerHandler acts on it.
/// </summary>
public class SpiritPactEffect : AppliedEffect
{
    public SpiritPactEffect(EffectManager _effectManager) : base(_effectManager)
    {

        Description = TextManager.getTextManager().GetText("EffectDescription_SpiritPactEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpiritPactEffect");

        spriteNum = 52301;
        borderStyle = 1;
    }
}
