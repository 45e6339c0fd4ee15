/*
 * Completes once a Bazaar_lvl3 building exists and then queues a quest toast in which the demon
 * portrait speaks three completion lines. The constructor fills the building list and the flags.
 * DoCompletionToast builds the speech list and hands it to the event system inside a
 * UIToastAddEvent.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazaarBuildQuest3 : BuildingQuestBase
{
    public BazaarBuildQuest3() : base()
    {
        buildings.Add(typeof(Bazaar_lvl3));
        anyOneBuilding = true;
        hidden = true;
        active = true;

        // The name reuses the Quest_Bazaar05_Name text key, which is the same key BazaarQuest5
        // uses for its own name.
        name = TextManager.getTextManager().GetText("Quest_Bazaar05_Name");
    }
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> currentSpeeches = new List<ToastInfoPanelBase>();

        // One portrait is loaded from the 128x128 region at the origin of the demon texture, and
        // each of the three speeches gets its own CloneSprite result of it.
        SpriteBase spriteSpeaker4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Demon", new Vector4(0, 0, 128, 128), 3, 3);
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_BazaarBuild03_Completion"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker4, 3, 3)));
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_BazaarBuild03_Completion_02"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker4, 3, 3)));
        currentSpeeches.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_BazaarBuild03_Completion_03"), SpriteLoader.GetSpriteLoader().CloneSprite(spriteSpeaker4, 3, 3)));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, currentSpeeches)));
    }
}
