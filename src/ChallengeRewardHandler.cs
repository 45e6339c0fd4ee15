/*
 * Adds the active quest's reward item, with a new Equipment slot, when the player exits a dungeon
 * after a victory. This happens only for the class's second quest, and only while QuestData lacks
 * the active quest. The victory flag set by the first handler is read by the exit handler.
 */
using UnityEngine;

public class ChallengeRewardHandler : GameEventHandler
{
    bool victory;

    public ChallengeRewardHandler()
    {
        typeList.Add( typeof( DungeonVictoryEvent ) );

        typeList.Add( typeof( DungeonExitEvent ) );
    }

    public virtual void ProcessGameEvent( DungeonVictoryEvent _event )
    {
        victory = true;
    }

    public virtual void ProcessGameEvent( DungeonExitEvent _event )
    {
        //--- Rewards are one-time only.
        if( !InfoCarrier.GetInfoCarrier().QuestData.Contains( InfoCarrier.GetInfoCarrier().ActiveQuest ) )
        {
            // Index 1 of the class quest list is compared by type with the active quest.
            if( GameManager.questManager.GetClassQuests( GameManager.player.Class.GetType() )[ 1 ] == InfoCarrier.GetInfoCarrier().ActiveQuest.GetType() )
            {
                if( victory )
                {
                    InventoryItem rewardItem = InfoCarrier.GetInfoCarrier().ActiveQuest.RewardItem;
                    GameManager.player.Inventory.AddSlot( new InventorySlot( GameManager.player.Inventory, InventoryItemType.Equipment ) );
                    GameManager.player.Inventory.AddItem( rewardItem );
                }
            }
        }
    }
}
