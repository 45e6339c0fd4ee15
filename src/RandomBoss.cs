/// <summary>
/// Codex-hidden boss that reuses the bandit boss texts for description, location and speech, with
/// its own name and no drop.
/// </summary>
public class RandomBoss : EnemyBoss {
	public RandomBoss(int _level) : base(_level) {
		showCodex = false;
		description = textManager.GetText("EnemyBossDescription_Bandit");
		location = textManager.GetText("EnemyBossLocation_Bandit");
		name = textManager.GetText("Dungeon_BossRandom");
		speech = textManager.GetText("EnemyBossSpeech_Bandit");
		spriteNumber = 8207;
		dropItem = null;
	}
}
