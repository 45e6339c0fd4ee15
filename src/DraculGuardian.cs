/// <summary>
/// Boss that copies the player: it uses the player's class sprite, flipped, and after the base
/// setup it takes its damage and full health from the player's current stats.
/// </summary>
public class DraculGuardian : EnemyBoss
{
    public DraculGuardian(int _level) : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyName_DraculGuardian");
        spriteNumber = GameManager.player.Class.SpriteNumber;
        spriteFlip = true;

        hasSpoken = true;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        // With AdjustedBaseDamage 10 and BonusDamagePercentage 25, the result is 10 + 2.5 = 12.5,
        // which the int cast truncates to 12.
        damage = (int)(GameManager.player.AdjustedBaseDamage + (GameManager.player.AdjustedBaseDamage * GameManager.player.BonusDamagePercentage / 100f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        health = (int)(GameManager.player.HealthMax * 1f);
        healthMax = health;
    }
}
