/// <summary>
/// Church preparation slot costing 50 with no generation or placement behaviour of its own. It is
/// enabled only when the kingdom has the Pactmaker god.
/// </summary>
public class Church_Conjunction : OccupiedSlot {

	public Church_Conjunction() : base () {

		listText = TextManager.getTextManager().GetText("Church_PrepName_Conjunction");
		toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_Conjunction");
		cost = 50;
	}

	public override int GetSpriteNumber() {
		return 16394;
	}

    public override bool CheckToggle()
    {
        bool toReturn = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodPactmaker)))
        {
            toReturn = true;
        }

        return toReturn;
    }
}
