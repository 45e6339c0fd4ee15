/// <summary>
/// Basic enemy with a localized name and a PhysicalResistEffect built with 50 and 100.
/// </summary>
public class GooBlob : EnemyBase
{
    public GooBlob(int _level) :
        base(_level)
    {
        name = textManager.GetText("EnemyName_GooBlob");
        spriteNumber = 8193;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
    }
}
