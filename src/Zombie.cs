/// <summary>
/// Undead, bloodless enemy whose max health is 1.5 times the base value, truncated, so 11 becomes
/// 16, and then refilled to full.
/// </summary>
public class Zombie : EnemyBase {

    public Zombie(int _level) : base(_level) {
        name = textManager.GetText("EnemyName_Zombie");
        spriteNumber = (int)SpriteSheets.EnemySheet1 + 1;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife() {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }
}
