/// <summary>
/// Second den level. It can be upgraded for 2000, and Upgrade runs the base upgrade first, then
/// fires a BuildingSpawnEvent for ThiefDen_lvl3. It trains Thief and Rogue, lists Assassin as
/// possible, and offers an Assassin class slot, Smugglers and Bear as upgrade slots. SetupSlots
/// appends Market and BossBet after the base slots and makes PuristAccolade available. Gorgon is
/// its enemy and boss type. It turns flag 49 off and flag 50 on, and the other three den levels
/// form its series.
/// </summary>
public class ThiefDen_lvl2 : BuildingBase
{
	public ThiefDen_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = true;
		this.upgradeCost = 2000;
		this.name = "ThiefDen02";
		this.layerButtonName = "ThiefDen2";
		this.overlayCenterPoint = new UnityEngine.Vector3(11.933333f, -16.9f, -3f);
		this.spriteNum_Header = 53259;
		this.classTypes.Add(typeof(ClassThief));
		this.classTypes.Add(typeof(ClassRogue));
		this.possibleClassTypes.Add(typeof(ClassThief));
		this.possibleClassTypes.Add(typeof(ClassRogue));
		this.possibleClassTypes.Add(typeof(ClassAssassin));
		this.upgradeSlots.Add(new ClassSlot_Base(typeof(ClassAssassin)));
		this.upgradeSlots.Add(new ThiefDen_Smugglers());
		this.upgradeSlots.Add(new ThiefDen_Bear());
		this.enemyTypes.Add(typeof(Gorgon));
		this.bossTypes.Add(typeof(GorgonBoss));
		this.seriesBuildings.Add(typeof(ThiefDen_lvl0));
		this.seriesBuildings.Add(typeof(ThiefDen_lvl1));
		this.seriesBuildings.Add(typeof(ThiefDen_lvl3));
		this.flagsOff.SetFlag(49, true);
		this.flagsOn.SetFlag(50, true);
	}

	public override void Upgrade()
	{
		base.Upgrade();
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl3)));
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new ThiefDen_Market());
		this.slots.Add(new ThiefDen_BossBet());
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}
}
