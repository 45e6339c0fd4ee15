/// <summary>
/// Enemy with localized name, hue-shifted sprite and magic immunity; its SetupLife fixes health at
/// 6 without calling the base.
/// </summary>
public class GlowingGuardianGuardian : EnemyBase
{
    public GlowingGuardianGuardian (int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_GlowingGuardianGuardian");
        spriteNumber = 5124;
        hueShift = 0.25f;

        Effects.AddEffect(typeof(ImmuneMagicEffect));
    }

    protected override void SetupLife()
    {
        Health = 6;
        HealthMax = 6;
    }
}
