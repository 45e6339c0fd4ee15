/*
 * Three hidden building quests form a chain, each listing church buildings of one level and up
 * with anyOneBuilding set. When one completes it queues the next church quest plus class-specific
 * follow-up quests, then queues a toast for the class it unlocks. ChurchQuest1 queues
 * ChurchQuest2, which queues ChurchQuest3, so a later link can start only after the earlier one
 * finishes. The second and third quests also pair an advisor speech line with an enemy toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class ChurchQuest1 : BuildingQuestBase
{
    public ChurchQuest1()
    {
        // Levels 1 through 3 are all listed here, and each later quest in the chain drops the
        // levels below its own.
        this.buildings.Add(typeof(Church_lvl1));
        this.buildings.Add(typeof(Church_lvl2));
        this.buildings.Add(typeof(Church_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(EasyPriestQuest));
        // In this file ChurchQuest2 is queued only from here, and ChurchQuest3 only from
        // ChurchQuest2.
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(ChurchQuest2));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(VetoSlotMultiQuest_Church));
    }

    public override void DoCompletionToast()
    {
        // Passing null info panels makes this toast the class panel alone, unlike the other two
        // quests.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassPriest(), null)));
    }
}
public class ChurchQuest2 : BuildingQuestBase
{
    public ChurchQuest2()
    {
        this.buildings.Add(typeof(Church_lvl2));
        this.buildings.Add(typeof(Church_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(EasyMonkQuest));
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(ChurchQuest3));
    }
    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassMonk(), null)));
        // A fresh list is built on each call; it carries the advisor's speech line into the enemy
        // toast, which is queued after the class toast.
        List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Church_Level1To2"), sprite));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Serpent(11), toastInfoPanels)));
    }
}
public class ChurchQuest3 : BuildingQuestBase
{
    public ChurchQuest3()
    {
        this.buildings.Add(typeof(Church_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;
        AddCompletionEvent(typeof(QuestQueueEvent), typeof(PaladinQuest_01_Intro));
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassPaladin(), null)));
        List<ToastInfoPanelBase> toastInfoPanels = new List<ToastInfoPanelBase>();
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        toastInfoPanels.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Church_Level2To3"), sprite));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new DragonSpawn(11), toastInfoPanels)));
    }
}
