/*
 * Declares the event raised on meeting the dwarves, and the hidden quest that places the dwarf set
 * piece in a GnomeDungeon. It uses a dungeon type instead of a region. Completion queues the first
 * dwarf build quest and the shared elf-and-dwarf quest. Name and description come from localised
 * text, and the completion toast shows one localised line in a quest panel.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindDwarvesEvent : GameEvent
{
    public EnemyBase actor;

    public FindDwarvesEvent(EnemyBase _actor) : base()
    {
        actor = _actor;

        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the dwarves ";
    }
}

[Serializable()]
public class FindDwarvesQuest : QuestBase
{
    public FindDwarvesQuest() : base()
    {
        active = true;

        hidden = true;

        setPiece = typeof(FindDwarfSetPiece);

        // The quest is tied to a dungeon type rather than a region type.
        dungeonType = typeof(GnomeDungeon);

        questHandlerType = typeof(FindDwarvesQuestHandler);       

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(DwarfBuildQuest1) });

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfDwarfMultiQuest) });

        name = TextManager.getTextManager().GetText("Quest_FindDwarves_Name");

        description = TextManager.getTextManager().GetText("Quest_FindDwarves_Description");

        // Building position is given in grid units; the half step centres it vertically between
        // rows.
        buildingPos = new Vector2(12, 10.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoPanelList = new List<ToastInfoPanelBase>();

        toastInfoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindDwarves_Completion")));

        // The toast panel is built from this quest and the text panel list.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoPanelList)));
    }
}
