using System;
using UnityEngine;

/// <summary>
/// Base for the starter dungeons. It places tutorial signposts according to how far the starter
/// quests have progressed.
/// </summary>
public class StartingDungeonBase : DungeonBuilderBase
{
    public StartingDungeonBase()
        : base()
    {

    }
    /// <summary>
    /// The stage is resolved in two passes. An open StarterMultiQuest02 gives stage 2. The second
    /// loop runs afterwards, so an open StarterMultiQuest01 always overrides it with stage 1. With
    /// neither quest open, the stage stays 3.
    /// </summary>
    protected override void FinalisePickups()
    {
        //default state is quest 3
        int starterStage = 3;
        
        foreach (QuestBase tQuest in InfoCarrier.GetInfoCarrier().QuestData)
        {
            //check to see if the second starter quest is still open
            if (tQuest.Complete == false && tQuest.GetType() == typeof(StarterMultiQuest02))
            {
                starterStage = 2;
            }

        }
        foreach (QuestBase tQuest in InfoCarrier.GetInfoCarrier().QuestData)
        {
            //check to see if the first starter quest is still open
             if (tQuest.Complete == false && tQuest.GetType() == typeof(StarterMultiQuest01))
             {
                starterStage = 1;
            }
        }

         //Starter Stage 1, player has just arrrived at the tutorial land. 
         //Create an event handler to add three monsters and an NPC to player's inventory
         if (starterStage == 1)
         {
            EventManager.AddHandler(new StarterDungeonHandler());

             //Create a sign which is next to the player which lists the player's class and race
            String tSignText = TextManager.getTextManager().GetText("DungeonStarterHints_Blurb01")+"!#a#!" + GameManager.player.Race.Name + " " + GameManager.player.Class.Name + "\n\n!#w#!"
                + GameManager.player.Race.Description + "\n\n" + TextManager.getTextManager().GetText("DungeonStarterHints_Blurb02")
                + "\n\n"+ GameManager.player.Class.Description;

             // The sign goes on a clear cell near the player. The cell is marked occupied so later
             // placements cannot reuse it.
             GridPos tPos = new GridPos();
             tPos = this.myGrid.GetRandomNearbyClearGridPos(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), false);
             this.myGrid.SetOccupied(tPos);

             // The glow and the class/race sign share the same cell.
             EventManager.AddEvent(new GlowSpawnEvent(this.myGrid, tPos, true));

             AddItemEvent(typeof(SignpostSpawnEvent), new object[] { tSignText }, tPos);

             //Also create a sign which describes the starter fight
             //Also create a sign which describes the game inventory and victory conditions
             this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign001") }, new GridPos());
             this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign002") }, new GridPos());


        }
         else if (starterStage == 2)
         {
             // Stage 2 and stage 3 each place two hint signs, and no handler is added.
             AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign006") }, new GridPos());
             AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign004") }, new GridPos());

         }
         else
         {
             AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign005") }, new GridPos());
             AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonStarterHints_Sign003") }, new GridPos());
         }

        // The base call runs after the signpost events have been added.
        base.FinalisePickups();
    }

}
