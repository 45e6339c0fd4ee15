/// <summary>
/// A fixed, non-removable preparation slot that, during pickup generation, subtracts the whole
/// kingdomGold balance from save data and raises an EarnGoldEvent for the same amount, moving all
/// stored gold onto the player.
/// </summary>
public class BankSlot_DemoGold : OccupiedSlot
{
	public BankSlot_DemoGold()
	{
		listText = "Dungeon Gold";
		removable = false;
	}
	
	public override string GetSpritePath()
	{
		return "textures/Buildings/Slots/PickupSwap_AttackForHealth";
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		int goldQuantity = InfoCarrier.GetInfoCarrier().SaveData.kingdomGold;
			
		PlayerObject player = PlayerObject.GetPlayer();
	
		InfoCarrier.GetInfoCarrier().SaveData.kingdomGold -= goldQuantity;	
		EventManager.AddEvent(new EarnGoldEvent(GameManager.player, goldQuantity));
	}
}
