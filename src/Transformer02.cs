/// <summary>
/// A second Shade form with the same name and magic retaliation as Transformer01, but a different
/// sprite and hue and no revive effect.
/// </summary>
public class Transformer02 : EnemyBase {
    public Transformer02(int _level)
        : base(_level) {
        name = textManager.GetText("EnemyName_Shade");
        spriteNumber = 8195;
        hueShift = 0.4f;
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }
}
