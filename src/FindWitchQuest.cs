/*
 * Defines the witch-finding quest. It binds FindWitchQuestHandler, the region and the
 * WitchSetPiece02 set piece, registers completion events, and fills its visible text from
 * TextManager keys. DoCompletionToast then pushes a quest toast holding the witch's speech.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindWitchQuest : QuestBase
{
    // Constructor.
    public FindWitchQuest()
        : base()
    {
    	// Set values.
    	this.questHandlerType = typeof(FindWitchQuestHandler);
    	this.regionType = typeof(TundraRegion02);
        this.setPiece = typeof(WitchSetPiece02);
    	
		// Add the completion events.
		AddCompletionEvent(typeof (BuildingSpawnEvent), new object[] {typeof (Witch_lvl0)});
		// The second completion event queues WitchHutQuest1, so that follow-up quest depends on
		// this one being completed.
		AddCompletionEvent(typeof (QuestQueueEvent), new object[] {typeof (WitchHutQuest1)});
		
        // Set the dungeon properties.
        this.active = true;
        this.hidden = false;
        this.name = TextManager.getTextManager().GetText("Quest_FindWitch_Name");
        this.description = TextManager.getTextManager().GetText("Quest_FindWitch_Description");
		this.questInfoHeader = TextManager.getTextManager().GetText("Quest_FindWitch_Info_Header");
		this.questInfoTooltip = TextManager.getTextManager().GetText("Quest_FindWitch_Info_Tooltip");
        this.questInfoSpriteNum = 3084;
		this.buildingPos = new Vector2(14.5f, 8.0f);
	}

	// Returns the info panels that appear in the completion toast.
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();
		
		// Add the portrait.
		SpriteBase portrait1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Witch", new Vector4(0, 0, 128, 128), 3.0f, 3.0f);
		
		// Only one speech panel is added, so the toast shows a single line of witch dialogue with
		// a ToastQuestPanel built from this quest.
		infoList.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText ("Quest_FindWitch_Completion_01"), portrait1));
		
		// Add the toast event.
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew (this, infoList)));
	}
}
