/// <summary>
/// Sets up a level-scaled Shade enemy with magic retaliation and a ReviveEffect that carries an
/// EnemySpawnEvent for Transformer02 and a ManaPotionItem.
/// </summary>
public class Transformer01 : EnemyBase {
    public Transformer01(int _level)
        : base(_level) {
        name = textManager.GetText("EnemyName_Shade");
        spriteNumber = 5124;
        hueShift = 0.5f;
        Effects.AddEffect(typeof(MagicRetaliationEffect));
        Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(Transformer02), 5, null, new GridPos(), new ManaPotionItem())));
    }
}
