/// <summary>
/// Swamp serpent-folk whose strikes weaken.
/// </summary>
public class Naga : EnemyBase
{
    public Naga(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Naga");
        spriteNumber = 5133;

        Effects.AddEffect(typeof(WeakenStrikeEffect));
    }
}
