/// <summary>
/// An applied effect hidden from the codex that sets only localized descriptions, an icon sprite
/// number and border style 72; it adds no behaviour.
/// </summary>
public class TransmuterFocusEffect : AppliedEffect {
    public TransmuterFocusEffect(EffectManager _effectManager)
        : base(_effectManager) {
           showCodex = false;
           Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_Focus");
           ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_Focus");
           spriteNum = 47213;
           borderStyle = 72;
    }
}
