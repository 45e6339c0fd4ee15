/// <summary>
/// Den prep slot costing 10 with sprite 46084. During subdungeon generation, it appends a fresh
/// SmugglerNetwork builder to the given builder's ChildDungeons. ThiefDen_lvl2 offers it as an
/// upgrade slot, and ThiefDen_lvl3 as a regular slot.
/// </summary>
public class ThiefDen_Smugglers : OccupiedSlot
{
	public ThiefDen_Smugglers()
	{
		this.listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Smugglers");
		this.toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Smugglers");
		this.cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 46084;
	}

	public override void SubdungeonGeneration(DungeonBuilderBase _builder)
	{
		DungeonBuilderBase item = new SmugglerNetwork();
		_builder.ChildDungeons.Add(item);
	}
}
