using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hidden quest in the second forest region; finishing it adds the transmuter class to the codex.
/// </summary>
public class FindTransmuterQuest : QuestBase
{
    // Constructor.
    public FindTransmuterQuest()
        : base()
    {
        // Set values.
        this.active = true;
        // Hidden quests keep placeholder name and description strings rather than localised text.
        this.hidden = true;
        this.setPiece = typeof(FindTransmuterSetPiece);
        this.regionType = typeof(ForestRegion02);
        this.questHandlerType = typeof(FindTransmuterQuestHandler);
        
		// Add the completion event; the transmuter class is added to the codex.
		AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] {typeof(ClassTransmuter).ToString() });

        // Get strings.
        this.name = "TRANSMUTER QUEST";
        this.description = "TRANSMUTER QUEST";
    }

	// Returns the info panels that appear in the completion toast.
	public override void DoCompletionToast()
	{
		// The two speech panels show in the order they are added, so the completion lines must
		// stay in sequence.
		List<ToastInfoPanelBase> infoList = new List<ToastInfoPanelBase>();

		// Add the portrait.
		SpriteBase portrait1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/HumanFem/Transmuter", new Vector4(0, 0, 128, 128), 3.0f, 3.0f);
		// Each speech panel gets its own sprite, cloned from the first at the same scale.
		SpriteBase portrait2 = SpriteLoader.GetSpriteLoader().CloneSprite(portrait1, 3.0f, 3.0f);

		infoList.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText ("Quest_FindTransmuter_Completion01"), portrait1));
		infoList.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText ("Quest_FindTransmuter_Completion02"), portrait2));

		// Add the toast event.
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew (new ClassTransmuter(), infoList)));
	}
}
