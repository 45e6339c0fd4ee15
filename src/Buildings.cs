/*
 * Defines the two tiers of the goat glade kingdom building and a readable diary item. Each
 * building constructor fills fields inherited from BuildingBase on the kingdom panel: the upgrade
 * flag and cost, layer flags, a series list that links the two tiers, and class data. Upgrading
 * tier 0 runs the base upgrade and then queues a spawn event for tier 1. Tier 1 cannot upgrade and
 * adds a class codex entry instead. Using the diary shows a speech bubble at the player's cell.
 */
using UnityEngine;

//##########################################
//  GoatGlade_lvl0    
//##########################################
public class GoatGlade_lvl0 : BuildingBase
{
   public GoatGlade_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel)
   {
     canUpgrade = true;
     // Cost of moving to tier 1. Tier 1 also sets a cost, but its canUpgrade is false.
     upgradeCost = 3000;
     name = "GoatGlade00";
     layerButtonName = "GoatGlade0";
     overlayCenterPoint = new Vector3(7.33333f, -17.56667f, -3);
     spriteNum_Header=53269;
     // Both tiers switch on the same two layer flags, so upgrading keeps the same kingdom layers
     // active.
     flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.GoatGlade0,true);
     flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.GoatGlade1,true);
     
     // The two tiers list each other in seriesBuildings.
     seriesBuildings.Add(typeof(GoatGlade_lvl1));
     possibleClassTypes.Add(typeof(ClassGoatMan));
     // Tier 0 offers one upgrade slot limited to the goat-man class. Tier 1 has no slot and maps
     // the goat-man race to that class instead.
     upgradeSlots.Add(new ClassSlot_Base(typeof(ClassGoatMan)));

   }

   public override void Upgrade()
   {
      base.Upgrade();
      // The base upgrade runs first, and then the tier 1 building is queued as an event rather
      // than created here.
      EventManager.AddEvent(new BuildingSpawnEvent(typeof(GoatGlade_lvl1)));
   }

   public override void Demolish()
   {
      base.Demolish();
   }

}


//##########################################
//  GoatGlade_lvl1    
//##########################################
public class GoatGlade_lvl1 : BuildingBase
{
   public GoatGlade_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
   {
     canUpgrade = false;
     upgradeCost = 150;
     name = "GoatGlade01";
     layerButtonName = "GoatGlade0";
     overlayCenterPoint = new Vector3(7.33333f, -17.56667f, -3);
     spriteNum_Header=53269;
     flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.GoatGlade0,true);
     flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.GoatGlade1,true);
      
     seriesBuildings.Add(typeof(GoatGlade_lvl0));
     possibleClassTypes.Add(typeof(ClassGoatMan));
     raceClassTypes.Add(typeof(RaceGoatMan),typeof(ClassGoatMan));     
   }

   protected override void SetupCodexEntries()
   {
      base.SetupCodexEntries();
      // The codex entry is keyed by the class type's ToString, which is its type name.
      EventManager.AddEvent(new CodexAddClassEntryEvent(typeof(ClassGoatMan).ToString()));
   }  

   public override void Demolish()
   {
      base.Demolish();
   }

}



//##########################################
//  GoatDiaryItem
//##########################################
public class GoatDiaryItem : InventoryItem
{   
   public GoatDiaryItem() : base(1, 100, TextManager.getTextManager().GetText("InvItemName_GoatDiary"),"textures/Bang",InventoryItemType.Physical)
	{
      // The OR keeps the Physical type passed to the base and adds the locker flag.
      itemType |= InventoryItemType.Lockerable;
      description = TextManager.getTextManager().GetText("InvItemDescription_GoatDiary");
      explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
      SetAllSpriteNumbers(25611);
      usable = true;
      useType = InventoryItemUseInfo.Player;
   }

   public override void UseItem()
	{		   
      // World position of the centre of the player's cell: grid coordinates plus 0.5, shifted by
      // the current grid's transform. For example, GridPosX 3 on a grid at x 10 gives 13.5.
      Vector2 talkPos = new Vector2( GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_GoatDiaryRead"), this.graphic, ImageAlign.left, talkPos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);      
		// The bubble is created before the base use logic runs.
		base.UseItem();
	}

   public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

   public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

}
