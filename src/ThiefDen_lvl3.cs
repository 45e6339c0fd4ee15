/// <summary>
/// Final den level, which cannot be upgraded. It trains all three of Thief, Rogue and Assassin and
/// adds PoisonGlyph. Its enemies and bosses cover both Gorgon and Bandit. SetupSlots adds Market
/// and BossBet, plus the Smugglers and Bear preps that level 2 listed only as upgrade slots. Flags
/// 49 and 50 are both on, levels 0 to 2 form its series, and prep overlays are shifted up by 1.
/// </summary>
public class ThiefDen_lvl3 : BuildingBase
{
	public ThiefDen_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "ThiefDen03";
		this.layerButtonName = "ThiefDen3";
		this.overlayCenterPoint = new UnityEngine.Vector3(11.933333f, -16.9f, -3f);
		this.overlayOffset_preps = new UnityEngine.Vector3(0f, 1f, 0f);
		this.spriteNum_Header = 53259;
		this.classTypes.Add(typeof(ClassThief));
		this.classTypes.Add(typeof(ClassRogue));
		this.classTypes.Add(typeof(ClassAssassin));
		this.possibleClassTypes.Add(typeof(ClassThief));
		this.possibleClassTypes.Add(typeof(ClassRogue));
		this.possibleClassTypes.Add(typeof(ClassAssassin));
		this.glyphTypes.Add(typeof(PoisonGlyph));
		this.enemyTypes.Add(typeof(Gorgon));
		this.enemyTypes.Add(typeof(Bandit));
		this.bossTypes.Add(typeof(GorgonBoss));
		this.bossTypes.Add(typeof(BanditBoss));
		this.seriesBuildings.Add(typeof(ThiefDen_lvl0));
		this.seriesBuildings.Add(typeof(ThiefDen_lvl1));
		this.seriesBuildings.Add(typeof(ThiefDen_lvl2));
		this.flagsOn.SetFlag(49, true);
		this.flagsOn.SetFlag(50, true);
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new ThiefDen_Market());
		this.slots.Add(new ThiefDen_BossBet());
		this.slots.Add(new ThiefDen_Smugglers());
		this.slots.Add(new ThiefDen_Bear());
	}
}
