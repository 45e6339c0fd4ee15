/// <summary>
/// Enemy with corrosive and magic-damage effects whose maximum health is cut to 85% of the base
/// value, truncated, then filled; a base of 20 gives 17.
/// </summary>
public class AcidBlob : EnemyBase
{
    public AcidBlob(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_AcidBlob");
        spriteNumber = 8193;
        hueShift = 0.84f;
        Effects.AddEffect(typeof(CorrosiveEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.85f);
        Health = HealthMax;
    }
}
