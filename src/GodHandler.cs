/*
 * Handles the game's god events: spawning and smashing altars, the god menu and its shortcut, boon
 * descriptions, worship and conversion, piety changes, anger and kingdom registration. It keeps
 * one shared god instance per god type in createdGods, so every altar of a type refers to the same
 * object. Worship and conversion build a god-specific handler by reflection, set currentGod and
 * register that handler with EventManager. Piety losses can be absorbed by protection effects;
 * negative piety triggers anger, and punishment re-arms through a GodCanPunishEvent queued at the
 * end. Desecration rewards shrink with each smashed altar.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Every event type added in the constructor is handled by a matching ProcessGameEvent overload
/// below.
/// </summary>
public class GodHandler : GameEventHandler {
    /// <summary>
    /// Null until a WorshipGodEvent or ConvertGodEvent sets it; many handlers check for null first.
    /// </summary>
    public GodBase currentGod;
    /// <summary>
    /// Holds at most one instance per god type, since AltarSpawnEvent reuses a stored instance of
    /// the same type.
    /// </summary>
    protected List<GodBase> createdGods = new List<GodBase>();
    /// <summary>
    /// Cleared by PlayerExcommunicateEvent and never set back here; it blocks only piety gains, not
    /// losses.
    /// </summary>
    public bool canGainPiety = true;

    /// <summary>
    /// Decays with each altar smashed: desecration pays 30, 20, 10, then 0 piety.
    /// </summary>
    protected int desecrateBonus;
    /// <summary>
    /// Number of GodProtectionEffects granted per smash: 3, 2, 1, then 0.
    /// </summary>
    protected int indulgenceBonus;

    /// <summary>
    /// Where the player stood when the menu shortcut key went down, used to walk back on key-up.
    /// </summary>
    protected GridPos godMenuShortcutStartPos;
    /// <summary>
    /// True only between a key-down that walked to an altar and the next key-up.
    /// </summary>
    protected bool godMenuShortcut;

    public GodHandler() : base(1) {
        typeList.Add(typeof(AltarSpawnEvent));
        typeList.Add(typeof(AltarSmashEvent));
        typeList.Add(typeof(AltarSmashLocationEvent));
        typeList.Add(typeof(UIGodMenuEvent));
        typeList.Add(typeof(UISetBoonDescription));
        typeList.Add(typeof(UIRefreshBoonButtonEvent));
        typeList.Add(typeof(GodMenuShortcutEvent));
        typeList.Add(typeof(WorshipGodEvent));
        typeList.Add(typeof(ConvertGodEvent));
        typeList.Add(typeof(PlayerPietyEvent));
        typeList.Add(typeof(GodAngerEvent));
        typeList.Add(typeof(GodCanPunishEvent));
        typeList.Add(typeof(PlayerExcommunicateEvent));
        typeList.Add(typeof(RemoveConsecrateEvent));
        typeList.Add(typeof(AddGodToKingdomEvent));
        // Registered so the god panel's priority is restored after each move.
        typeList.Add(typeof(MoveEvent));
        currentGod = null;
        desecrateBonus = 30;
        indulgenceBonus = 3;
        godMenuShortcut = false;
    }

    /// <summary>
    /// Swaps the event's god for the stored instance of the same type, so all altars of a god share
    /// one object; an unseen type is stored as given.
    /// </summary>
    public virtual void ProcessGameEvent(AltarSpawnEvent _event) {
        bool godFound = false;
        GodBase godOfAltar = _event.god;
        foreach (GodBase god in createdGods) {
            if (god.GetType() == _event.god.GetType()) {
                godFound = true;
                godOfAltar = god;
                _event.god = godOfAltar;
            }
        }
        if (!godFound) {
            createdGods.Add(godOfAltar);
        }
        AltarInteraction altar = new AltarInteraction(_event.parentLevel, godOfAltar);
        // A gridX of -1 asks for a random clear position on the current grid.
        if (_event.gridX == -1) {
            GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        GridPos fixedPos = new GridPos(_event.gridX, _event.gridY);
        //Make sure the location is valid, after all.
        if (!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY)) {
            // Falls back to a random suitable position found from the requested cell.
            fixedPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
        }
        _event.gridX = fixedPos.x;
        _event.gridY = fixedPos.y;
        altar.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
        // Only altars of the god being worshipped are activated when spawned.
        if (currentGod != null && currentGod.GetType() == altar.god.GetType()) {
            altar.Activate();
        }
    }

    /// <summary>
    /// Key-down: walks to the first altar of the current god on this level that has a valid path,
    /// then opens its menu. Key-up: walks back to the stored start.
    /// </summary>
    public virtual void ProcessGameEvent(GodMenuShortcutEvent _event) {
        if (_event.keyDown) {
            if (currentGod != null) {
                GridLevel level = GameManager.gridManager.CurrentGrid;
                foreach (AltarInteraction altar in currentGod.Altars) {
                    if (altar.ParentLevel == level) {
                        GameManager.interfaceManager.pathManager.GeneratePath(altar.gridX, altar.gridY);
                        if (GameManager.interfaceManager.pathManager.IsValid) {
                            godMenuShortcut = true;
                            godMenuShortcutStartPos = _event.playerStartLocation;
                            EventManager.AddEvent(new MoveEvent(altar.gridX, altar.gridY));
                            EventManager.AddEvent(new UIGodMenuEvent(altar.god));
                            // Returns after the first reachable altar, so at most one move and one
                            // menu are queued.
                            return;
                        }
                    }
                }
            }
        } else {
            if (godMenuShortcut) {
                GameManager.interfaceManager.pathManager.GeneratePath(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y);
                if (GameManager.interfaceManager.pathManager.IsValid) {
                    EventManager.AddEvent(new MoveEvent(godMenuShortcutStartPos.x, godMenuShortcutStartPos.y));
                }
                // Cleared even when no path back is valid, so the player stays at the altar.
                godMenuShortcut = false;
            }
        }
    }

    public virtual void ProcessGameEvent(UIGodMenuEvent _event) {
        _event.god.CreateGodMenu();
    }

    public virtual void ProcessGameEvent(UIRefreshBoonButtonEvent _event) {
        // Calling MouseOut and then MouseOver makes the button redo its hover state.
        _event.button.MouseOut();
        _event.button.MouseOver();
    }

    public virtual void ProcessGameEvent(UISetBoonDescription _event) {
        _event.godPanel.CurrentText.Text = _event.boonInfo.description;
        if (_event.boonInfo.repeatable) {
            // Repeatable boons get a localized prefix in front of their description.
            _event.godPanel.CurrentText.Text = TextManager.getTextManager().GetText("God_Boon_Repeatable") + _event.godPanel.CurrentText.Text;
        }
		_event.godPanel.CurrentText.Width = 9f;
        _event.godPanel.CurrentText.Visible = true;

        DDGameObject oldPortrait = null;
        oldPortrait = _event.godPanel.Effects.Portrait;
        if (_event.godPanel.Effects == _event.boonInfo.displayEffects) {
            Debug.Log("Switching to the same God Effects Manager! " + _event.boonInfo.name);
        }
        // Takes the boon's manager as the panel's effects; the same manager was built in the god's
        // constructor.
        _event.godPanel.Effects = _event.boonInfo.displayEffects;
        //Hide all portraits
        foreach (BoonInfo info in _event.godPanel.God.Boons) {
            if (info.displayEffects.Portrait != null) {
                info.displayEffects.Portrait.Visible = false;
            }
        }
        if (_event.godPanel.God.WorshipBoon.displayEffects.Portrait != null) {
            _event.godPanel.God.WorshipBoon.displayEffects.Portrait.Visible = false;
        }
        //Only ever need to show one portrait
        if (_event.boonInfo.displayEffects.Portrait != null) {
            _event.boonInfo.displayEffects.Portrait.Visible = true;
        }

        // Costs above zero show the piety cost, with the increase when it is positive, e.g. cost
        // 20 and increase 25 give "20 (+25)"; cost 0 hides the display.
        if (_event.boonInfo.cost > 0) {
            _event.godPanel.PietyCostDisplay.Text = _event.boonInfo.cost + "";
            if (_event.boonInfo.costIncrease > 0) {
                _event.godPanel.PietyCostDisplay.Text = _event.boonInfo.cost + " (+" + _event.boonInfo.costIncrease + ")";
            }
            _event.godPanel.PietyCostDisplay.Visible = true;
        } else {
            _event.godPanel.PietyCostDisplay.Visible = false;
        }
        _event.godPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(WorshipGodEvent _event) {
        // godHandlerType needs a public constructor taking one GodBase.
        ConstructorInfo ctor = _event.godHandlerType.GetConstructor(new System.Type[] { typeof(GodBase) });
        // Undead or vampire-damned players cannot worship; the event is dropped with no message.
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect))) {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect))) {
            return;
        }

        GameEventHandler newGodHandler = (GameEventHandler)ctor.Invoke(new object[] { _event.god });
        currentGod = _event.god;
        // The god is set and its altar activated before the new handler is registered and
        // OnWorshipEvent is queued.
        currentGod.ActivateAltar();
        EventManager.AddHandler(newGodHandler);
        EventManager.AddEvent(new OnWorshipEvent());
        GameManager.interfaceManager.PanelStack.AddPanel(_event.god.CreateInfoPanel(), true);


    }

    /// <summary>
    /// Same blocks as worship, plus PaladinHolyWorkEffect.
    /// </summary>
    public virtual void ProcessGameEvent(ConvertGodEvent _event) {
        if (GameManager.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect))) {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(PlayerUndeadEffect))) {
            return;
        }
        if (GameManager.player.Effects.CheckEffect(typeof(VampireDamnedEffect))) {
            return;
        }


        // The handler found by BaseGodHandler type is removed before the new god's handler is
        // built and added.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BaseGodHandler)));
        ConstructorInfo ctor = _event.godHandlerType.GetConstructor(new System.Type[] { typeof(GodBase) });
        GameEventHandler newGodHandler = (GameEventHandler)ctor.Invoke(new object[] { _event.god });
        // Scans every cell of every level in GridStack to deactivate the old god's altars; this
        // must run before currentGod is replaced, because the test compares against it.
        foreach(GridLevel level in GameManager.gridManager.GridStack){
            for(int i=0; i<level.xBlocks; i++){
                for(int j=0; j<level.yBlocks; j++){
                    if(level.HasPickups(i, j)){
                        foreach(PickupBase pickup in level.GetPickupList(i,j)){
                            // An exact type check, so subclasses of AltarInteraction are skipped.
                            if(pickup.GetType() == typeof(AltarInteraction)){
                                AltarInteraction altar = (AltarInteraction)(object)pickup;
                                if(currentGod != null && altar.god.GetType() == currentGod.GetType()){
                                    altar.Deactivate();
                                }
                            }
                        }
                    }
                }
            }
        }
        currentGod = _event.god;
        currentGod.ActivateAltar();
        EventManager.AddHandler(newGodHandler);
        InfoPanelBase infoPanel = _event.god.CreateInfoPanel();
        // Any GodActiveInfoPanel is removed before the new god's info panel is added.
        GameManager.interfaceManager.PanelStack.RemovePanels(typeof(GodActiveInfoPanel));
        GameManager.interfaceManager.PanelStack.AddPanel(infoPanel, true);
        // The cast requires godHandlerType to derive from BaseGodHandler.
        EventManager.AddEvent(new ConvertGodMessageEvent((BaseGodHandler)newGodHandler, _event.pietyCost));
    }

    public virtual void ProcessGameEvent(PlayerPietyEvent _event) {
        // A loss that is not a boon cost is absorbed by removing GodProtectionEffect; that piety
        // is not deducted.
        if (_event.pietyChange < 0 && _event.player.Effects.CheckEffect(typeof(GodProtectionEffect)) && !_event.isBoonCost) {
            _event.player.Effects.RemoveEffect(typeof(GodProtectionEffect));
            return;
        }
        // Gains apply only while canGainPiety is true; losses always apply; a zero change leaves
        // piety as it is.
        if ((canGainPiety && _event.pietyChange > 0) || (_event.pietyChange < 0)) {
            _event.player.Piety += _event.pietyChange;
            GameManager.interfaceManager.PanelStack.RefreshPanels();
        }
        // The piety trail starts at the god tab anchor, or at the first altar of the current god
        // on the current grid, placed at the grid position plus (gridX, gridY, 0).
        if (_event.pietyChange > 0) {
            InterfaceAnchor godAnchor;
            Vector3 Worldposition = new Vector3();
            godAnchor = GameManager.interfaceManager.GetInterfaceAnchor("GodInfoPanelTabAnchor");
            if (godAnchor != null) {
                Worldposition = godAnchor.CenterPointWorld;
            }
            if (currentGod != null) {
                foreach (AltarInteraction altar in currentGod.Altars) {
                    if (altar.ParentLevel == GameManager.gridManager.CurrentGrid) {
                        Worldposition = GameManager.gridManager.CurrentGrid.transform.position + new Vector3(altar.gridX, altar.gridY, 0);
                        break;
                    }
                }
            }
            // A zero vector means no start point was found, so no trail is queued.
            if (Worldposition != Vector3.zero) {
                EventManager.AddEvent(new AnimPietyTrailEvent(Worldposition, _event.player.Anchor, _event.pietyChange, 0));
            }
            EventManager.AddEvent(new AudioPietyGainEvent(0));
        } else if (_event.pietyChange < 0 || (_event.isBoonCost && _event.pietyChange == 0)) {
            EventManager.AddEvent(new AudioPietyLossEvent(0, _event.isBoonCost));
        }

        // Below zero triggers anger unless the paladin effect is active, then clamps to 0: piety 5
        // with a change of -8 gives -3, anger, then 0.
        if (_event.player.Piety < 0) {
            if (!_event.player.Effects.CheckEffect(typeof(PaladinHolyWorkEffect))) {
                EventManager.AddEvent(new GodAngerEvent(_event.player, currentGod));
            }
            _event.player.Piety = 0;
        }
        // Caps piety at PietyMax, e.g. 120 against a max of 100 becomes 100.
        if (_event.player.Piety > _event.player.PietyMax) {
            _event.player.Piety = _event.player.PietyMax;
        }
    }

    public virtual void ProcessGameEvent(GodAngerEvent _event) {
        _event.god.TryInvokePunishment();
        // Queued at the end so CanPunish turns true only after the events already queued have run.
        EventManager.AddEventAtEndOfQueue(new GodCanPunishEvent(_event.god));
    }

    public virtual void ProcessGameEvent(GodCanPunishEvent _event) {
        _event.god.CanPunish = true;
    }

    public virtual void ProcessGameEvent(AltarSmashLocationEvent _event) {
        AltarInteraction altar = null;
        // If a cell holds several altars, the last one in the list is used.
        foreach (PickupBase pickup in _event.grid.GetPickupList(_event.pos.x, _event.pos.y)) {
            if (pickup is AltarInteraction) {
                altar = (AltarInteraction)pickup;
            }
        }
        if (altar != null) {
            EventManager.AddEvent(new AltarSmashEvent(GameManager.player, altar, _event.badShitHappens));
        }
    }

    public virtual void ProcessGameEvent(AltarSmashEvent _event) {
        // An altar that is already desecrated yields nothing, so the bonuses decay only on the
        // first smash of each altar.
        if (_event.altar.isDesecrated) {
            return;
        }
        // Punishment needs the flag set and no AgnosticItem in the inventory.
        if (_event.badShitHappens && !_event.player.Inventory.HasItemType(typeof(AgnosticItem))) {
            _event.altar.god.TryInvokePunishment();
        }
        _event.altar.Desecrate();
        for (int i = 0; i < indulgenceBonus; i++) {
            _event.player.Effects.AddEffect(typeof(GodProtectionEffect));
        }
        int pointValue = desecrateBonus;
        if (currentGod != null) {
            currentGod.AddPietyMessage(new DesecratePietyEffect(pointValue));
        }
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, pointValue));
        // Both bonuses drop after paying out and are clamped at 0, giving 30, 20, 10, 0 piety over
        // successive smashes.
        desecrateBonus -= 10;
        indulgenceBonus--;
        if (desecrateBonus < 0) {
            desecrateBonus = 0;
        }
        if (indulgenceBonus < 0) {
            indulgenceBonus = 0;
        }
        // Queues a move to the player's own cell, which among other handling runs this class's
        // MoveEvent overload.
        EventManager.AddEvent(new MoveEvent(_event.player.GridPosX, _event.player.GridPosY));
        EventManager.AddEvent(new AudioWallBreakEvent(0.01f,false));
    }

    public virtual void ProcessGameEvent(PlayerExcommunicateEvent _event) {
        canGainPiety = false;
    }

    public virtual void ProcessGameEvent(RemoveConsecrateEvent _event) {
        // Removes BlessStrikeEffect only if it is present.
        if (GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect))) {
            GameManager.player.Effects.RemoveEffect(typeof(BlessStrikeEffect));
        }
    }

    public virtual void ProcessGameEvent(AddGodToKingdomEvent _event) {
        // The god is always added to the kingdom; church buttons and saving are skipped while a
        // profile is loading.
        KingdomManager.kingdom.Gods.Add(_event.god);

        if (!InfoCarrier.GetInfoCarrier().IsLoading) {
            BuildingBase churchBuilding = null;
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
                // Exact type checks on the two church levels; the first one found gets its overlay
                // buttons rebuilt.
                if (building.GetType() == typeof(Church_lvl2) || building.GetType() == typeof(Church_lvl3)) {
                    churchBuilding = building;
                    break;
                }
            }
            if (churchBuilding != null) {
                churchBuilding.SetupPrepOverlayButtons();
            }

            // Saving is queued at the end so it runs after the events already in the queue.
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName,_event.GetType()));
        }

        // The accolade and codex events are queued even during loading.
        EventManager.AddEvent(new AccoladeAvailableEvent(new FaithlessAccolade()));

        EventManager.AddEvent(new CodexAddGodMainEntryEvent(_event.god));
    }

    public virtual void ProcessGameEvent(MoveEvent _event) {
        if (currentGod != null && currentGod.Panel != null) {
            // After every move the current god's panel, if one exists, is set to priority 10.
            GameManager.interfaceManager.PanelStack.SetPanelPriority(currentGod.Panel, 10);
        }
    }

}
