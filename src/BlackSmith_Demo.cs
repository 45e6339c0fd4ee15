/*
 * Non-upgradable blacksmith variant that builds its own text button on the kingdom panel at a
 * fixed local position. Clicking the button raises a UIShowBuildingPanelEvent that carries this
 * building.
 */
using UnityEngine;

public class BlackSmith_Demo : BuildingBase
{
	public BlackSmith_Demo() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.upgradeCost = 0;
		this.name = "BlackSmith03";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("BlackSmith_Name03"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(12f, 12.5f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("BlackSmith_ToolTip03");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
	}
	/// <summary>
	/// Adds sword, shield and whistle after whatever the base adds, in that order.
	/// </summary>
	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new BlackSmith_Sword());
		this.slots.Add(new BlackSmith_Shield());
		this.slots.Add(new BlackSmith_Whistle());
	}
}
