/*
 * Routes UI game events to panels, toasts, the splash screen and building buttons, and runs popups
 * one at a time. Toast, advisor-hand and building-setup events wait in queuedUIEvents while
 * waitOnAnim or waitOnSplash is set. Each UIAnimationEndedEvent clears waitOnAnim and releases at
 * most one queued event, and closing the splash clears waitOnSplash and raises such an end event
 * to start that drain. Building setups chain back to back through lastQueueWasBuilding, behind a
 * click-blocking GhostButton. Most other handlers forward to the manager, KingdomManager services
 * or the panel carried by the event.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class KingdomInterfaceHandler : GameEventHandler
{
    KingdomInterfaceManager manager;
    /// <summary>
    /// Deferred events in arrival order. Each animation end re-fires one of them, and
    /// UIMoveTrophyToastEvent can reorder them.
    /// </summary>
    public Queue<GameEvent> queuedUIEvents;

    /// <summary>
    /// Ghost button placed at z -3 while building setups run; it is destroyed on the next animation
    /// end.
    /// </summary>
    private GhostButton clickBlocker;

    /// <summary>
    /// Set when a toast, advisor hand or building setup starts, or when an animation reports
    /// starting; cleared only by UIAnimationEndedEvent.
    /// </summary>
    private bool waitOnAnim = false;
    /// <summary>
    /// Starts true, so every queueable event waits until the splash screen closes.
    /// </summary>
    private bool waitOnSplash = true;
    private bool waitOnTasks = true;
    private bool initiateWait = true;
    /// <summary>
    /// True when the advisor panel now shown will fire another advisor-hand event on close, which
    /// lets that next one bypass the wait.
    /// </summary>
    private bool advisorHandChain = false;
    /// <summary>
    /// True after a building setup runs, so further setups are not queued behind its animation; any
    /// animation end or queued toast or advisor event resets it.
    /// </summary>
    private bool lastQueueWasBuilding = false;
    /// <summary>
    /// Marks that the kingdom music check was already queued since the splash screen last existed.
    /// </summary>
    private bool checkedMusic = false;

    public KingdomInterfaceHandler(KingdomInterfaceManager _manager)
        : base(1)
    {
        typeList.Add(typeof(UIInitiateNewKingdom));
        typeList.Add(typeof(UIShowMessageEvent));
        typeList.Add(typeof(UIClosePanelEvent));
        typeList.Add(typeof(UIRefreshPanelEvent));
        typeList.Add(typeof(UISetTextEvent));
        typeList.Add(typeof(UIRegisterPopupPanelEvent));
        typeList.Add(typeof(UIUnregisterPopupPanelEvent));
        typeList.Add(typeof(UILoadProfilePanelEvent));
        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIShowProfileCreatePanelEvent));
        typeList.Add(typeof(UIShowBuildingPanelEvent));
        typeList.Add(typeof(UIHideBuildingPanelEvent));
        typeList.Add(typeof(UIFocusBuildingPanelEvent));
        typeList.Add(typeof(UIShowCompletedPuzzleEvent));
        typeList.Add(typeof(UIShowBuildingHelpEvent));
        typeList.Add(typeof(UIShowBuildingLabelsEvent));
        typeList.Add(typeof(UIShowMenuEvent));
        typeList.Add(typeof(UIOpenSettingsPanel));
        typeList.Add(typeof(UIadvanceSpeechBubbleEvent));
        typeList.Add(typeof(RefreshKingdomPanelsEvent));
        typeList.Add(typeof(UIShowKingdomEvent));
        typeList.Add(typeof(UIShowMapEvent));
        typeList.Add(typeof(ConfirmChoiceEvent));
        typeList.Add(typeof(UILoadTutorialPanelEvent));
        typeList.Add(typeof(UIToastAddEvent));
        typeList.Add(typeof(UIToastActionEvent));
        typeList.Add(typeof(UIToastRemoveEvent));
        typeList.Add(typeof(UIShowItemInfoPanelEvent));
        typeList.Add(typeof(UIHideItemInfoPanelEvent));
        typeList.Add(typeof(UIDestroySubPanelEvent));
        typeList.Add(typeof(UIShowAdvisorHandPanelEvent));
        typeList.Add(typeof(UISetCustomFadePanelEvent));
        typeList.Add(typeof(UIAnimationStartedEvent));
        typeList.Add(typeof(UIAnimationEndedEvent));
        typeList.Add(typeof(UISplashScreenClosedEvent));
        typeList.Add(typeof(UIBuildingSetupEvent));
        typeList.Add(typeof(UIDungeonBuildingSetupEvent));
        typeList.Add(typeof(UIMoveTrophyToastEvent));
        typeList.Add(typeof(BuildingSetGlowEvent));
        typeList.Add(typeof(UISetSplashModeEvent));
        typeList.Add(typeof(SetStateEvent));

        this.priority = 100;

        manager = _manager;
        queuedUIEvents = new Queue<GameEvent>();
    }

    public void ProcessGameEvent(UIInitiateNewKingdom _event)
    {
        // The intro shows only while neither tutorial quest is complete.
        if (!KingdomManager.questManager.CompleteQuests.Contains(typeof(TutorialLiveFireQuest)) && !KingdomManager.questManager.CompleteQuests.Contains(typeof(TutorialDungeon01Quest)))
        {
            List<ToastInfoPanelBase> infopanels = new List<ToastInfoPanelBase>();
            infopanels.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_1"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67586, 11.233334f, 7.5f)));
            infopanels.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_2"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67584, 11.233334f, 7.5f)));
            infopanels.Add(ToastInfoTextPanel_StartTutorial.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_6"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67585, 11.233334f, 7.5f)));

            // Sent as an event rather than added directly, so the toast obeys the same splash and
            // animation queueing as any other.
            EventManager.AddEvent(
                new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_Heading"), infopanels))
                );

            // Closing the splash raises UISplashScreenClosedEvent only if the panel does so on
            // destroy; this handler itself does not clear waitOnSplash.
            if (SplashPanel.PanelInstance != null)
            {
                EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
            }
        }
    }

    public void ProcessGameEvent(UIDestroySubPanelEvent _event)
    {
        _event.panel.DestroySidePanel();
    }

    public void ProcessGameEvent(UIClosePanelEvent _event)
    {
        // A null panel is ignored, so a repeated close does no harm.
        if (_event.panel != null)
        {
            _event.panel.Destroy();
        }
    }

    public void ProcessGameEvent(UIRefreshPanelEvent _event)
    {
        _event.panel.RefreshPanel();
    }

    public void ProcessGameEvent(UIShowMessageEvent _event)
    {
        // Messages raised during loading are dropped, not queued for later.
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            manager.AddMessageToQueue(_event.message);
        }
    }

    public void ProcessGameEvent(UISetTextEvent _event)
    {
        _event.mesh.Text = _event.message;
    }

    public void ProcessGameEvent(UIRegisterPopupPanelEvent _event)
    {
        manager.RegisterPanel(_event.panel);
        // The panel is flagged after the manager has registered it.
        _event.panel.Registered = true;
    }

    public void ProcessGameEvent(UIUnregisterPopupPanelEvent _event)
    {
        manager.UnregisterPanel(_event.panel);
    }

    public void ProcessGameEvent(UILoadProfilePanelEvent _event)
    {
        // Makes sure a splash exists to host the waiting panel before the profile list is
        // requested.
        if (SplashPanel.PanelInstance == null)
        {
            SplashPanel.CreateNew();
        }

        EventManager.AddEvent(new UIShowWaitingPanelEvent());
        EventManager.AddEvent(new UIUpdateWaitingPanelEvent(TextManager.getTextManager().GetText("System_GettingProfileList")));

        FileIO profileLoader = new FileIO();
        profileLoader.LoadProfileList();
    }

    public void ProcessGameEvent(UIShowProfilePanelEvent _event)
    {
        // Without a splash panel the profile names are dropped.
        if (SplashPanel.PanelInstance != null)
        {
            SplashPanel.PanelInstance.Mode = splashScreenMode.profile_choose;
            SplashPanel.PanelInstance.ProfileNames = _event.profileNames;
            SplashPanel.PanelInstance.RefreshPanel();
        }
    }

    public void ProcessGameEvent(UIShowProfileCreatePanelEvent _event)
    {
        // Creates the splash when none exists, so the create screen can always be shown.
        if (SplashPanel.PanelInstance == null)
        {
            SplashPanel.CreateNew();
        }

        SplashPanel.PanelInstance.Mode = splashScreenMode.profile_create;
        SplashPanel.PanelInstance.RefreshPanel();
    }

    public void ProcessGameEvent(UIShowBuildingPanelEvent _event)
    {
        _event.building.ShowBuildingPanel();
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.0f));
    }

    public void ProcessGameEvent(UIFocusBuildingPanelEvent _event)
    {
        _event.building.OpenPanel(_event.panel);
    }

    public void ProcessGameEvent(UIHideBuildingPanelEvent _event)
    {
        // Acts only when a building panel is open. Nulling the reference makes a second hide do
        // nothing.
        if (manager.BuildingPanel != null)
        {
            KingdomManager.kingdom.BuildingGroup.ToggleAllOff();
            manager.BuildingPanel.Destroy();
            manager.BuildingPanel = null;
            manager.ShowKingdom();
            EventManager.AddEvent(new AudioPaperShuffleEvent(0.0f));
        }
    }

    public void ProcessGameEvent(UIShowBuildingLabelsEvent _event)
    {
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            if (b.Label != null)
            {
                // Labels can be visible only in the Building state; in any other state they are
                // hidden whatever event.show asks.
                if (KingdomManager.kingdom.CurrentState == KingdomState.Building)
                {
                    b.Label.Visible = _event.show;
                }
                else
                {
                    b.Label.Visible = false;
                }
            }
        }
    }

    public void ProcessGameEvent(UIShowCompletedPuzzleEvent _event)
    {
        //find explorer's guild and show its building panel
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            // Both explorer guild levels are matched by exact type.
            if (b.GetType() == typeof(ExplorerGuild) || b.GetType() == typeof(ExplorerGuild_lvl2))
            {
                PuzzleBase tmpPuzzle = null;
                // Picks the outer puzzle whose list holds an entry for the dungeon just left; a
                // later match overwrites an earlier one, and null stays if none matches. On
                // survival, every matching entry is marked complete.
                foreach (PuzzleBase p in InfoCarrier.GetInfoCarrier().Puzzles)
                {
                    foreach (PuzzleBase p2 in p.PuzzleList)
                    {
                        if (InfoCarrier.GetInfoCarrier().PrevDungeon == p2.Dungeon.GetType())
                        {
                            tmpPuzzle = p;
                            if (InfoCarrier.GetInfoCarrier().ScoreData.survival)
                            {
                                p2.IsComplete = true;
                            }
                        }
                    }
                }

                (b as ExplorerGuild).ShowBuildingPanel(tmpPuzzle);
            }
        }
    }

    public void ProcessGameEvent(UIShowBuildingHelpEvent _event)
    {
        _event.building.ShowHelpPanel();
    }

    public virtual void ProcessGameEvent(RefreshKingdomPanelsEvent _event)
    {
        KingdomManager.interfaceManager.RefreshPanels();
    }

    public void ProcessGameEvent(UIShowKingdomEvent _event)
    {
        KingdomManager.interfaceManager.ShowKingdom();
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.0f));
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.2f));
    }

    public void ProcessGameEvent(UIShowMapEvent _event)
    {
        KingdomManager.interfaceManager.ShowMap();
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.0f));
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.2f));

        // After the map is shown, quest buildings rebuild their buttons.
        foreach (QuestBase q in KingdomManager.questManager.CurrentQuests)
        {
            if (q.QuestBuilding != null)
            {
                q.QuestBuilding.SetupButtons();
            }
        }
    }

    public void ProcessGameEvent(ConfirmChoiceEvent _event)
    {
        ConfirmationPanel.CreateNew(_event.message, _event.eventType, _event.eventArgs);
    }

    public virtual void ProcessGameEvent(UIShowMenuEvent _event)
    {
        CodexMainPanel.CreateNew();
    }

    public void ProcessGameEvent(UIOpenSettingsPanel _event)
    {
        SettingsPanel.CreateNew();
    }

    public virtual void ProcessGameEvent(UILoadTutorialPanelEvent _event)
    {
        TutorialPanel.CreateNew(false);
    }

    public virtual void ProcessGameEvent(UIadvanceSpeechBubbleEvent _event)
    {
        // The index is advanced without a bound here, so the panel's refresh must cope with its
        // range.
        _event.panel.messageIndex++;
        _event.panel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(UIToastAddEvent _event)
    {
        // While anything is waiting the toast is queued. Clearing lastQueueWasBuilding makes a
        // later building setup queue behind this toast.
        if (waitOnAnim || waitOnSplash)
        {
            queuedUIEvents.Enqueue(_event);
            lastQueueWasBuilding = false;
        }
        else
        {
            KingdomManager.toastManager.AddToastToQueue(_event.panel);
            // The shown toast blocks further popups until an animation-ended event arrives.
            waitOnAnim = true;
        }
    }

    public virtual void ProcessGameEvent(UIToastActionEvent _event)
    {
        // With no panel given, the toast manager's parameterless action is used.
        if (_event.toastPanel != null)
        {
            KingdomManager.toastManager.ToastAction(_event.toastPanel);
        }
        else
        {
            KingdomManager.toastManager.ToastAction();
        }
    }

    public virtual void ProcessGameEvent(UIToastRemoveEvent _event)
    {
        KingdomManager.toastManager.RemoveToastFromQueue(_event.toastPanel);
    }

    public void ProcessGameEvent(UIShowItemInfoPanelEvent _event)
    {
        KingdomManager.interfaceManager.CharInfoPanel.item = _event.item;
        KingdomManager.interfaceManager.CharInfoPanel.RefreshPanel();
        EventManager.AddEvent(new AudioPaperShuffleEvent(0.0f, UnityEngine.Random.Range(0.2f, 0.25f)));
    }

    public void ProcessGameEvent(UIHideItemInfoPanelEvent _event)
    {
        KingdomManager.interfaceManager.CharInfoPanel.item = null;
        KingdomManager.interfaceManager.CharInfoPanel.RefreshPanel();
    }

    public void ProcessGameEvent(UIShowAdvisorHandPanelEvent _event)
    {
        // While a PriorityPanelHandler is registered, the event is dropped, not queued.
        if (EventManager.GetHandlerByType(typeof(PriorityPanelHandler)) != null)
        {
            return;
        }

        if (waitOnAnim || waitOnSplash)
        {
            // The next panel of an advisor chain skips the wait so the chain runs without
            // interruption.
            if (!advisorHandChain)
            {
                queuedUIEvents.Enqueue(_event);
                lastQueueWasBuilding = false;
                return;
            }
        }
        // Shown only if its quest is incomplete and no advisor panel is already active; otherwise
        // the event is dropped.
        if (!KingdomManager.questManager.CompleteQuests.Contains(_event.questType.Type) && EventManager.GetHandlerByType(typeof(AdvisorHandsPanelHandler)) == null)
        {
            AdvisorHandsPanel.CreateNew(_event.highlightBoxes, _event.handPositions,
                _event.message, _event.messagePos,
                _event.closeEventType, _event.onCloseFireEventList, _event.questType);

            if (_event.onShowFireEventList != null)
            {
                foreach (GameEvent e in _event.onShowFireEventList)
                {
                    EventManager.AddEvent(e);
                }
            }
            waitOnAnim = true;

            // Recomputed for each panel shown, so a chain lasts only while each close list holds
            // another advisor-hand event.
            advisorHandChain = false;
            foreach (GameEvent eventCheck in _event.onCloseFireEventList)
            {
                if (eventCheck.GetType() == typeof(UIShowAdvisorHandPanelEvent))
                {
                    advisorHandChain = true;
                    break;
                }
            }
        }
    }

    public void ProcessGameEvent(UISetCustomFadePanelEvent _event)
    {
        manager.SetCustomFade(_event.newSprite, _event.pos.x, _event.pos.y);
    }

    public void ProcessGameEvent(UIAnimationStartedEvent _event)
    {
        if (!waitOnAnim)
        {
            waitOnAnim = true;
        }
    }

    public void ProcessGameEvent(UIAnimationEndedEvent _event)
    {
        // The blocker raised by building setups is removed once their animation ends.
        if (clickBlocker != null)
        {
            clickBlocker.Destroy();

        }
        waitOnAnim = false;
        lastQueueWasBuilding = false;
        // Releases just one event; a released toast or setup sets waitOnAnim again, so the queue
        // drains one step per animation.
        if (queuedUIEvents.Count > 0 && !waitOnSplash)
        {
            EventManager.AddEvent(queuedUIEvents.Dequeue());
        }
    }

    public void ProcessGameEvent(UISplashScreenClosedEvent _event)
    {
        // A synthetic end event starts draining whatever queued up behind the splash.
        waitOnSplash = false;
        EventManager.AddEvent(new UIAnimationEndedEvent());
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        // The music check is queued once per stay outside the splash. Seeing a splash resets the
        // flag, so the check runs again after it closes.
        if ( !checkedMusic && SplashPanel.PanelInstance==null)
        {
            EventManager.AddEventAtEndOfQueue(new MusicKingdomCheckEvent());
            checkedMusic = true;
        }

        if (SplashPanel.PanelInstance != null)
        {
            checkedMusic = false;
        }

    }

    public void ProcessGameEvent(UIBuildingSetupEvent _event)
    {
        // A setup queues only behind a non-building popup; after another setup it runs at once.
        if (waitOnAnim && !lastQueueWasBuilding)
        {
            queuedUIEvents.Enqueue(_event);
        }
        else
        {
            EventManager.AddEvent(new BuildingSetupEvent(_event.building));
            if (clickBlocker == null)
            {
                clickBlocker = GhostButton.CreateNew(27f, 20f);
                clickBlocker.transform.position = new Vector3(0, 0, -3);
            }
            lastQueueWasBuilding = true;

            // A queued setup at the front is released now so setups run back to back. Example:
            // with the queue [setup B, toast T], A runs and fires B; B runs despite waitOnAnim,
            // then finds T at the front and stops, and T waits for the next animation end.
            if (queuedUIEvents.Count > 0)
            {
                if (queuedUIEvents.Peek().GetType() == typeof(UIBuildingSetupEvent) || queuedUIEvents.Peek().GetType() == typeof(UIDungeonBuildingSetupEvent))
                {
                    EventManager.AddEvent(queuedUIEvents.Dequeue());
                }
            }
            waitOnAnim = true;
        }
    }

    public void ProcessGameEvent(UIDungeonBuildingSetupEvent _event)
    {
        // Shares the queue and flags with UIBuildingSetupEvent, so building and dungeon setups
        // chain together.
        if (waitOnAnim && !lastQueueWasBuilding)
        {
            queuedUIEvents.Enqueue(_event);
        }
        else
        {
            EventManager.AddEvent(new DungeonBuildingSetupEvent(_event.building));
            if (clickBlocker == null)
            {
                clickBlocker = GhostButton.CreateNew(27f, 20f);
                clickBlocker.transform.position = new Vector3(0, 0, -3);
            }
            lastQueueWasBuilding = true;

            if (queuedUIEvents.Count > 0)
            {
                if (queuedUIEvents.Peek().GetType() == typeof(UIBuildingSetupEvent) || queuedUIEvents.Peek().GetType() == typeof(UIDungeonBuildingSetupEvent))
                {
                    EventManager.AddEvent(queuedUIEvents.Dequeue());
                }
            }
            waitOnAnim = true;
        }
    }

    //for moving the trophy panel if the code sees that it should show before a building panel
    public void ProcessGameEvent(UIMoveTrophyToastEvent _event)
    {
        // If several trophy toasts are queued, the last one found is moved.
        GameEvent tmpToast = null;
        //Find the toast panel on the queue
        foreach (GameEvent e in queuedUIEvents)
        {
            if (e.GetType() == typeof(UIToastAddEvent))
            {
                if ((e as UIToastAddEvent).panel.GetType() == typeof(ToastTrophyPanel))
                {
                    tmpToast = e;
                }
            }
        }

        //if the toast was there, then move it to the front of the queue
        if (tmpToast != null)
        {
            Queue<GameEvent> tmpList = new Queue<GameEvent>();

            //add toast to the temp queue first
            tmpList.Enqueue(tmpToast);

            //go through each other item on the queue that's not the toast and add it to the temp queue in order
            while (queuedUIEvents.Count > 0)
            {
                GameEvent e2 = queuedUIEvents.Dequeue();
                if (e2 != tmpToast)
                {
                    tmpList.Enqueue(e2);
                }
            }

            //clear the queue and refill it with the new list
            queuedUIEvents.Clear();

            // The queue object itself is replaced, so anyone holding the old queue reference sees
            // it emptied.
            queuedUIEvents = tmpList;
        }
    }

    //for setting if a building glows
    public void ProcessGameEvent(BuildingSetGlowEvent _event)
    {
        //go through all the buildings and set their glow to true if they are the building of the correct type
        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            // The match is on the exact building type; the same type is then matched against
            // dungeons and quests.
            if (b.GetType() == _event.buildingType)
            {
                b.BuildingButton.SetGlow(_event.glowOn);
            }
        }

        //go through all the dungeons and set their glow to true if they are the dungeon of the correct type
        foreach (DungeonBuildingBase d in KingdomManager.kingdom.Dungeons)
        {
            if (d.GetType() == _event.buildingType)
            {
                d.BuildingButton.SetGlow(_event.glowOn);
            }
        }

        //go through every quest and check if they are set to show up in the map and set their glow on if they are
        foreach (QuestBase q in KingdomManager.questManager.CurrentQuests)
        {
            if (q.QuestBuilding != null)
            {
                // For quests, the event's type is compared with the quest's own type, not with its
                // building's type.
                if (q.GetType() == _event.buildingType)
                {
                    q.QuestBuilding.BuildingButton.SetGlow(_event.glowOn);
                }
            }
        }

        //go through every building setup event in the queue and set their glow if they are the building of the correct type
        foreach (GameEvent e in queuedUIEvents)
        {
            // Setups still waiting in the queue get the flag set on the building instead of a
            // button; queued dungeon setups are not touched.
            if (e.GetType() == typeof(UIBuildingSetupEvent))
            {
                if ((e as UIBuildingSetupEvent).building.GetType() == _event.buildingType)
                {
                    (e as UIBuildingSetupEvent).building.Glow = _event.glowOn;
                }
            }
        }
    }

    public void ProcessGameEvent(UISetSplashModeEvent _event)
    {
        // Without a splash panel the mode change is dropped.
        if (SplashPanel.PanelInstance != null)
        {
            SplashPanel.PanelInstance.Mode = _event.splashMode;
            SplashPanel.PanelInstance.RefreshPanel();
        }
    }
}
