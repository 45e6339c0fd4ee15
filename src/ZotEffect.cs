/// <summary>
/// Enemy effect drawn from effect sheet slot 7, with its texts formatted with effectCount at
/// construction, and applying it also queues a codex entry named by ToString().
/// </summary>
public class ZotEffect : AppliedEffect {

    public ZotEffect(EffectManager _effectManager) : base(_effectManager) {
        spriteNum = (int)SpriteSheets.EffectSheet + 7;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ZotEffect"), effectCount);
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_ZotEffect"), effectCount);
    }

    public override void Apply() {
        base.Apply();
        EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
    }
}
