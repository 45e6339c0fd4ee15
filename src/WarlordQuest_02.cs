/*
 * Hidden, active victory quest for the warlord class whose goal is the silver warlord dungeon,
 * with a list of allowed prep types. Finishing it queues the third warlord intro quest, and its
 * completion toast shows one localized text panel.
 */
using UnityEngine;

public class WarlordQuest_02 : VictoryQuestBase
{
    public WarlordQuest_02() : base()
    {
        active = true;
        hidden = true;
        // Cleared so that the prep list filled below is not a ban list.
        prepListBan = false;
        prepList.Add(typeof(GlyphMagnet_Fireball));
        prepList.Add(typeof(GlyphMagnet_Extra));
        prepList.Add(typeof(GlyphMagnet_Defend));
        prepList.Add(typeof(PickupSwap_HealthForAttack));

        prepList.Add(typeof(PickupSwap_AttackForMana));
        prepList.Add(typeof(PickupSwap_ManaForHealth));
        prepList.Add(typeof(ThiefDen_Market));
        prepList.Add(typeof(ThiefDen_BossBet));
        prepList.Add(typeof(ThiefDen_Smugglers));
        prepList.Add(typeof(ThiefDen_Bear));

        classList.Add(typeof(ClassWarlord));
        rewardItem = new TriSwordItem();

        // The dungeon type is paired with a goal value of 1.
        dungeonGoal.Add(typeof(SilverWarlordDungeon), 1);

        // The quest type to queue is passed as the completion event's argument array.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WarlordQuest_03_Intro) });

        name = TextManager.getTextManager().GetText("Quest_Warlord02_Name");
        description = TextManager.getTextManager().GetText("Quest_Warlord02_Description");
        // The hint is the warlord challenge's unavailable message.
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Warlord02");
    }

    public override void DoCompletionToast()
    {
        System.Collections.Generic.List<ToastInfoPanelBase> infoPanels = new System.Collections.Generic.List<ToastInfoPanelBase>();

        infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Warlord02_Completion")));


        // The toast is posted as an event, built from this quest and the single info panel.
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, infoPanels)));
    }
}
