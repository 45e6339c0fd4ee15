/// <summary>
/// Church slot costing 13 that gives the player a god protection effect after the dungeon is
/// placed.
/// </summary>
public class Church_Forgiveness : OccupiedSlot {

	public Church_Forgiveness() : base () {

		listText = TextManager.getTextManager().GetText("Church_PrepName_Forgiveness");
		toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_Forgiveness");
		cost = 13;
	}

	public override int GetSpriteNumber() {
		return 3073;
	}

	public override void PostPlacementEffect(DungeonBuilderBase _builder) {

		GameManager.player.Effects.AddEffect(typeof(GodProtectionEffect));

	}
}
