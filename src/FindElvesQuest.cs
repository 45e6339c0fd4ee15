/*
 * Declares the event raised on meeting the elves, and the hidden quest that places the elf set
 * piece in a HalflingDungeon. Completion queues the first elf build quest and the shared
 * elf-and-dwarf quest. Name and description are localised text, and the completion toast shows one
 * localised line in a quest panel.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

[Serializable()]
public class FindElvesEvent : GameEvent
{
    public EnemyBase actor;

    public FindElvesEvent(EnemyBase _actor) : base()
    {
        actor = _actor;

        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the elves ";
    }
}

[Serializable()]
public class FindElvesQuest : QuestBase
{
    public FindElvesQuest() : base()
    {
        active = true;

        hidden = true;

        setPiece = typeof(FindElfSetPiece);

        // The quest is tied to a dungeon type, with no region set.
        dungeonType = typeof(HalflingDungeon);

        questHandlerType = typeof(FindElvesQuestHandler);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfBuildQuest1) });

        // The same multi-quest is also queued by the dwarves quest.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ElfDwarfMultiQuest) });

        name = TextManager.getTextManager().GetText("Quest_FindElves_Name");

        description = TextManager.getTextManager().GetText("Quest_FindElves_Description");

        // Same building position as the dwarves quest, in grid units.
        buildingPos = new Vector2(12, 10.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfoPanelList = new List<ToastInfoPanelBase>();

        toastInfoPanelList.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindElves_Completion")));

        // The toast panel is built from this quest and its single text panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toastInfoPanelList)));
    }
}
