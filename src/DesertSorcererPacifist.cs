/// <summary>
/// Peaceful desert sorcerer of the sorcerer sub-dungeon: clicking it offers the potion trade.
/// </summary>
public class DesertSorcererPacifist : EnemyBase
{
    public DesertSorcererPacifist(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_DesertSorcerer");
        spriteNumber = 8195;

        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new SorcererSubDungeonEvent(this)));
    }
}
