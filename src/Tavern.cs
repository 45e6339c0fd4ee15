/*
 * Kingdom building for the tavern that cannot be upgraded and has no building panel of its own.
 * Its button switches the kingdom to the map state, and in that state the building shows its
 * interest indicator while any quests are queued.
 */
using UnityEngine;

public class Tavern : BuildingBase  
{

    public Tavern() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
		canUpgrade = false;
        upgradeCost = 0;
        name = "Tavern";
        layerButtonName = "Tavern";

        overlayCenterPoint = new Vector3(788f / 60f, -(718f / 60f), -3);

        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Tavern, true);
    }
	
	protected override void CreateBuildingPanel()
	{
		
	}

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        base.SetStateOverlay(kingdomStates);

        if (kingdomStates == KingdomState.Map)
        {
            // This method only ever turns the indicator on, when at least one quest is queued; it
            // never hides it.
            if (KingdomManager.questManager.QueuedQuests.Count > 0)
            {
                interestIndicator.Visible = true;
            }
        }
    }

	protected override void SetupButtons()
	{
		base.SetupButtons();
		
		// The release event that would open a building panel is removed, so clicking the tavern
		// sets the Map state instead.
		buildingButton.RemoveEvent(MouseEventType.mouseRelease, typeof(UIShowBuildingPanelEvent));
        buildingButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), KingdomState.Map);
	}

}
