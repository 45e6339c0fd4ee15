/// <summary>
/// An applied effect hidden from the codex that only sets localized long and short descriptions, an
/// icon sprite and a border style, with no behaviour of its own.
/// </summary>
public class TransmuterDungeonLoreEffect : AppliedEffect {
    public TransmuterDungeonLoreEffect(EffectManager _effectManager)
        : base(_effectManager) {
           showCodex = false;
           Description = TextManager.getTextManager().GetText("EffectDescription_Transmuter_DungeonLore");
           ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Transmuter_DungeonLore");
           spriteNum = 47214;
           borderStyle = 72;

    }
}
