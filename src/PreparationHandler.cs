/*
 * Handles the preparation-screen events: race, class, quest and dungeon choices, adding and
 * removing preparations on buildings, potion toggles, backpack gambling, random runs and the final
 * start of play. Most handlers write choices into the InfoCarrier singleton and the kingdom
 * object, then queue further events through EventManager instead of drawing UI directly.
 * Re-sending SetStateEvent with the current state is the usual way to rebuild the screen. Handlers
 * chain into one another: a quest change can queue RaceChoiceEvent, ClassChoiceEvent and
 * RemovePrepEvent, which are handled here too. GoPlayEvent copies kingdom data into InfoCarrier
 * for the gameplay scene before the scene switch is queued at the end.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PreparationHandler  : GameEventHandler
{
    /// <summary>
    /// The only UI object held here; race and class names are written to it, and it is refreshed on
    /// dungeon changes and on clear.
    /// </summary>
    private CurrentCharPanel charPanel;

    /// <summary>
    /// Each event type listed in typeList has a matching ProcessGameEvent overload below.
    /// </summary>
    public PreparationHandler(CurrentCharPanel _charPanel) : base( 1 )
    {
        typeList.Add( typeof(SetDungeonEvent) );
        typeList.Add( typeof(SetQuestEvent) );
        typeList.Add( typeof(ClassChoiceEvent) );
        typeList.Add( typeof(RaceChoiceEvent) );
        typeList.Add( typeof(AddPrepEvent) );
        typeList.Add( typeof(RemovePrepEvent) );
        typeList.Add( typeof(GoPlayEvent) );
        typeList.Add( typeof(SetAutoAdvanceEvent) );
        typeList.Add( typeof(SetRaceClassSortingEvent) );
        typeList.Add( typeof(ClearSetupEvent) );
        typeList.Add( typeof(CheckRaceClassRestrictionEvent) );
        typeList.Add( typeof(RandomRunEvent) );
        typeList.Add( typeof(SetPotionPrepEvent) );
        typeList.Add( typeof(PrepItemDetailShowEvent) );
        typeList.Add( typeof(GambleBackpackEvent) );

        charPanel = _charPanel;
    }

    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( PrepItemDetailShowEvent _event ) {
        // Delegates to the panel carried by the event, so the same event works for any
        // BuildingPanel_Base.
        _event.panel.ShowItemSidePanel( _event.item );
    }

    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( RaceChoiceEvent _event ) {
        // A null race with an empty name, as queued by the quest and restriction checks, clears
        // the choice.
        charPanel.raceText.Text = _event.raceName;
        InfoCarrier.GetInfoCarrier().RaceChoice = _event.raceChoice;
        InfoCarrier.GetInfoCarrier().RaceName = _event.raceName;
        // Goes back to the race/class choice state so the screen shows the new pick.
        EventManager.AddEvent( new SetStateEvent( KingdomState.RaceClassChoice ) );

        // With auto-advance on, and a class already chosen, a second state event queued after the
        // first one moves on to Preparation.
        if ( KingdomManager.kingdom.AutoAdvance && InfoCarrier.GetInfoCarrier().ClassChoice != null )
            EventManager.AddEvent( new SetStateEvent( KingdomState.Preparation ) );
    }
    

    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( ClassChoiceEvent _event ) {
        // Mirrors the race handler: a null class with an empty name clears the choice.
        charPanel.classText.Text = _event.className;
        InfoCarrier.GetInfoCarrier().ClassChoice = _event.classChoice;
        InfoCarrier.GetInfoCarrier().ClassName = _event.className;
        EventManager.AddEvent( new SetStateEvent( KingdomState.RaceClassChoice ) );

        // Auto-advance needs a race to be chosen already before it moves on to Preparation.
        if ( KingdomManager.kingdom.AutoAdvance && InfoCarrier.GetInfoCarrier().RaceChoice != null )
            EventManager.AddEvent( new SetStateEvent( KingdomState.Preparation ) );
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( SetQuestEvent _event ) {
        // A null quest does nothing; gender flags and preparations stay as they were.
        if ( _event.quest != null ){
            // An empty race list means the quest allows any race.
            if ( _event.quest.raceList.Count > 0 ){
                // A current race outside the quest's list is cleared.
                if ( ! _event.quest.raceList.Contains( InfoCarrier.GetInfoCarrier().RaceChoice ) )
                    EventManager.AddEvent( new RaceChoiceEvent( null, string.Empty) );
                // When only one race is allowed, it is chosen automatically. The instance is built
                // with argument false only to read its Name.
                if ( _event.quest.raceList.Count == 1 ){
                    PlayerRace pr = (PlayerRace) InstanceBuilder.Build( _event.quest.raceList[ 0 ], new object[]{ false }  );
                    EventManager.AddEvent( new RaceChoiceEvent( _event.quest.raceList[0], pr.Name ) );
                }

                // After the race rules are applied, a class that is in the kingdom's restricted
                // list is cleared.
                if ( KingdomManager.kingdom.RestrictedRaceClassList.Contains( InfoCarrier.GetInfoCarrier().ClassChoice ) )
                    EventManager.AddEvent( new ClassChoiceEvent( null,string.Empty ) );
            }
            
            // The class is checked against the classes viable for the first dungeon that
            // GetViableDungeons returns, so that list must contain at least one dungeon.
            if ( _event.quest.classList.Count > 0 ){
                if ( ! KingdomManager.questManager.GetViableClasses( _event.quest, KingdomManager.questManager.GetViableDungeons( _event.quest )[0] ).Contains( InfoCarrier.GetInfoCarrier().ClassChoice ) )
                    EventManager.AddEvent( new ClassChoiceEvent( null,string.Empty ) );
                // When only one class is allowed, it is chosen automatically, built only to read
                // its Name.
                if ( _event.quest.classList.Count == 1 ){
                    PlayerClass pc = (PlayerClass) InstanceBuilder.Build( _event.quest.classList[ 0 ]  );
                    EventManager.AddEvent( new ClassChoiceEvent( _event.quest.classList[0], pc.Name ) );
                }
                
                if ( KingdomManager.kingdom.RestrictedRaceClassList.Contains( InfoCarrier.GetInfoCarrier().RaceChoice ) )
                    EventManager.AddEvent( new RaceChoiceEvent(null,string.Empty ) );
            }
                
            // When a quest is set while ClassGoatMan is the chosen class, both race and class are
            // cleared.
            if ( InfoCarrier.GetInfoCarrier().ClassChoice == typeof(ClassGoatMan) ){
                EventManager.AddEvent( new RaceChoiceEvent(null,string.Empty ) );
                EventManager.AddEvent( new ClassChoiceEvent(null,string.Empty ) );
            }

            InfoCarrier.GetInfoCarrier().ForceMale = false;
            InfoCarrier.GetInfoCarrier().ForceFemale = false;
            // A gender is forced only when exactly one flag is set. Example: ForceMale true and
            // ForceFemale false forces male; both true or both false leave neither flag set.
            if ( _event.quest.ForceMale != _event.quest.ForceFemale ){
                InfoCarrier.GetInfoCarrier().ForceMale = _event.quest.ForceMale;
                InfoCarrier.GetInfoCarrier().ForceFemale = _event.quest.ForceFemale;
            }
            
            
            // prepListBan decides how prepList is read. When it is true, prepList is a ban list
            // and matching preparations are removed. When it is false, prepList is an allow list
            // and non-matching preparations are removed. The potion building is left out of this
            // test.
            foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){
                if ( bb.CurrentPrep != null && bb.GetType() != typeof(PotionBuilding) ){
                    if ( _event.quest.prepList.Contains( bb.CurrentPrep.GetType() ) && _event.quest.prepListBan )
                        EventManager.AddEvent( new RemovePrepEvent( bb.CurrentPrep ) );
    
                    if ( ! _event.quest.prepList.Contains( bb.CurrentPrep.GetType() ) && ! _event.quest.prepListBan )
                        EventManager.AddEvent( new RemovePrepEvent( bb.CurrentPrep ) );
                }
                
                // The potion building is reset instead, which assumes its CurrentPrep is a
                // PotionSlot.
                if ( bb.GetType() == typeof(PotionBuilding) ){
                    ( (PotionSlot)bb.CurrentPrep ).ResetPotions();
                }
            }
        }
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( SetDungeonEvent _event ) {
        // A dungeon change refreshes the character panel and returns to race/class choice.
        charPanel.RefreshPanel();
        EventManager.AddEvent( new SetStateEvent( KingdomState.RaceClassChoice ) );
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( AddPrepEvent _event ) {
        // A building holds one preparation; assigning a new slot replaces the old one. Re-sending
        // the current state rebuilds the screen around it.
        _event.building.CurrentPrep = _event.slot;
        EventManager.AddEvent( new SetStateEvent( KingdomManager.kingdom.CurrentState ) );
        KingdomManager.interfaceManager.RefreshPanels();
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( RemovePrepEvent _event ) {
        // Compares by reference, so every building that holds this slot instance has it cleared.
        foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){
            if ( bb.CurrentPrep == _event.slot )
                bb.CurrentPrep = null;
        }
        
        // Hides the hover button, then re-sends the current state and refreshes the panels, as
        // when a preparation is added.
        EventManager.AddEvent( new HideMouseOverButtonEvent() );
        EventManager.AddEvent( new SetStateEvent( KingdomManager.kingdom.CurrentState ) );
        KingdomManager.interfaceManager.RefreshPanels();
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( GoPlayEvent _event ) {
        
        KingdomObject kingdom = KingdomManager.kingdom;
        
        // Play is blocked only when the cost exceeds gold; equal amounts are allowed. Example: a
        // cost of 500 with 300 gold shows the message with "200" and returns before anything is
        // charged.
        if ( kingdom.PreparationCost > kingdom.Gold ){    
            EventManager.AddEvent( new UIShowMessageEvent( string.Format( TextManager.getTextManager().GetText( "Kingdom_prepoverload" ),  ( kingdom.PreparationCost - kingdom.Gold  ) + string.Empty  ) ) );
            return;        
        }
        
        // The gold charge and the cost report take the cost value before it is zeroed below.
        EventManager.AddEvent( new AddKingdomGoldEvent( - kingdom.PreparationCost  ) );        
        EventManager.AddEvent( new ReportPrepCostEvent( kingdom.PreparationCost  ) );        
        // The save is queued with AddEventAtEndOfQueue, as is the scene switch further down.
        EventManager.AddEventAtEndOfQueue( new SaveKingdomEvent(  InfoCarrier.GetInfoCarrier().ProfileName, _event.GetType() ) );
        kingdom.PreparationCost = 0;
        
        LoadingPanel.CreateNew();
        
        // Preparations is rebuilt from the preparations the buildings hold at this moment,
        // skipping empty buildings.
        InfoCarrier.GetInfoCarrier().Preparations.Clear();

        foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){
            if ( bb.CurrentPrep != null )
                InfoCarrier.GetInfoCarrier().Preparations.Add( bb.CurrentPrep );
        }

        // Enemy and boss types are collected from every building; a type listed by several
        // buildings is added once per building.
        InfoCarrier.GetInfoCarrier().EnemyTypes.Clear();
        
        InfoCarrier.GetInfoCarrier().BossTypes.Clear();

        foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){
            InfoCarrier.GetInfoCarrier().EnemyTypes.AddRange( bb.EnemyTypes );
            InfoCarrier.GetInfoCarrier().BossTypes.AddRange( bb.BossTypes );
        }


        InfoCarrier.GetInfoCarrier().GodTypes.Clear();
        InfoCarrier.GetInfoCarrier().GodTypes.AddRange( KingdomManager.kingdom.Gods );

        InfoCarrier.GetInfoCarrier().PotionItemTypes.Clear();

        // AddShopPool runs on every building before kingdom.ShopItems is copied, so anything it
        // puts there is included.
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
        foreach ( BuildingBase building in KingdomManager.kingdom.Buildings )
            building.AddShopPool();
        InfoCarrier.GetInfoCarrier().ShopItemTypes.AddRange( KingdomManager.kingdom.ShopItems );

        // List.Remove drops only the first match, so each vetoed type removes one entry from the
        // shop pool.
        foreach ( Type t in KingdomManager.kingdom.VetoItems ){
            if ( InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains( t ))
                InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove( t );
        }

        // Secrets are on only when FindTinkerQuest is among the completed quests.
        InfoCarrier.GetInfoCarrier().SecretsEnabled = false;

        if ( KingdomManager.questManager.CompleteQuests.Contains( typeof(FindTinkerQuest) ) ){
            InfoCarrier.GetInfoCarrier().SecretsEnabled = true;
        }

        InfoCarrier.GetInfoCarrier().MonsterTrophyValues = KingdomManager.kingdom.MonsterTrophyValues;

        // A run counts as a value dungeon unless it is a puzzle dungeon. For SimpleDungeon01 it
        // also stops counting once StimulateEconomyMultiQuest is complete.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = true;
        if ( InfoCarrier.GetInfoCarrier().IsPuzzleDungeon )
            InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        if ( InfoCarrier.GetInfoCarrier().Dungeon == typeof( SimpleDungeon01 ) ){
            bool gooseDungeon = true;
            
            foreach ( Type t in KingdomManager.questManager.CompleteQuests ){
                if ( t == typeof(StimulateEconomyMultiQuest) )
                    gooseDungeon = false;
            }
            if ( ! gooseDungeon )
                InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        }
        
        // Only the first kingdom dungeon whose type matches the chosen dungeon is read; the loop
        // breaks after it.
        foreach ( DungeonBuildingBase dbs in kingdom.Dungeons ){
            if ( dbs.DungeonType == InfoCarrier.GetInfoCarrier().Dungeon ){
                
                AccoladesEnum accoladesSum = AccoladesEnum.None;
                
                foreach ( DungeonRunSaveData runData in dbs.DungeonRuns ){
                    // VictoryClasses is only appended to here, and a class already present is not
                    // added twice.
                    if ( ! InfoCarrier.GetInfoCarrier().VictoryClasses.Contains( runData.Class.Type ) )
                        InfoCarrier.GetInfoCarrier().VictoryClasses.Add( runData.Class.Type );
                    
                    // Badges are ORed across runs. Example: runs with badges 1 and 4 give 5, so
                    // each accolade earned in any run is kept.
                    accoladesSum = accoladesSum | (AccoladesEnum)runData.Badges;
                }
                
                InfoCarrier.GetInfoCarrier().VictoryAccolades = accoladesSum;
                break;
            }
        }
        
        InfoCarrier.GetInfoCarrier().AvailableAccolades = kingdom.AvailableAccolades;
        
        // The scene switch goes to the end of the queue, after the save queued above.
        EventManager.AddEventAtEndOfQueue( new SwitchSceneEvent( "GameplayScene" ) );
        
        InfoCarrier.GetInfoCarrier().QuestData = KingdomManager.questManager.CurrentQuests;
        
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( SetAutoAdvanceEvent _event ) {
        // The kingdom flag always changes; the save flag decides whether the choice is also
        // written to SaveData.
        KingdomManager.kingdom.AutoAdvance = _event.auto;
        if ( _event.save )
            InfoCarrier.GetInfoCarrier().SaveData.autoAdvance = _event.auto;
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( SetRaceClassSortingEvent _event ) {
        // The sorting choice is always saved, and the current state is re-sent to redraw the
        // lists.
        KingdomManager.kingdom.RaceClassSelectionCollated = _event.sortingOn;
        EventManager.AddEvent( new SetStateEvent( KingdomManager.kingdom.CurrentState ) );
        InfoCarrier.GetInfoCarrier().SaveData.raceClassSorting = _event.sortingOn;
    }
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( ClearSetupEvent _event ) {
        // Clears the race, class, dungeon and quest choices and their names, and switches every
        // selection group off.
        InfoCarrier info = InfoCarrier.GetInfoCarrier();
        
        info.ClassChoice = null;
        info.RaceChoice = null;
        info.Dungeon = null;
        info.ActiveQuest = null;
                
        info.ClassName = string.Empty;
        info.RaceName = string.Empty;
        info.DungeonName = string.Empty;
        
        KingdomManager.kingdom.ClassGroup.ToggleAllOff();
        KingdomManager.kingdom.RaceGroup.ToggleAllOff();
        KingdomManager.kingdom.DungeonGroup.ToggleAllOff();
        KingdomManager.kingdom.QuestGroup.ToggleAllOff();
        KingdomManager.kingdom.BuildingGroup.ToggleAllOff();
        
        // Only the potion building's slot is reset; preparations on other buildings are left in
        // place.
        foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){            
            if ( bb.GetType() == typeof(PotionBuilding) ){
                ( (PotionSlot)bb.CurrentPrep ).ResetPotions();
            }
        }
        
        charPanel.RefreshPanel();
    }
    
    /// <summary>
    /// Processes the game event.
    /// Check if restricted selections are valid, if not remove.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( CheckRaceClassRestrictionEvent _event ) {
        // Each restricted type is compared with both choices, so one type can clear a race, a
        // class or both.
        foreach ( Type t in KingdomManager.kingdom.RestrictedRaceClassList ){
            if (  InfoCarrier.GetInfoCarrier().RaceChoice == t )
                EventManager.AddEvent( new RaceChoiceEvent( null, string.Empty ) );
            if (  InfoCarrier.GetInfoCarrier().ClassChoice == t )
                EventManager.AddEvent( new ClassChoiceEvent( null, string.Empty ) );
        }
    }

    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( RandomRunEvent _event ) {
        // Integer Random.Range excludes its upper bound, so the index lies from 0 to Count - 1; at
        // least one dungeon is needed.
        int dungeonIndex = UnityEngine.Random.Range( 0, KingdomManager.kingdom.Dungeons.Count );
        EventManager.AddEvent( new SetDungeonEvent( KingdomManager.kingdom.Dungeons[ dungeonIndex ].Dungeon, KingdomManager.kingdom.Dungeons[ dungeonIndex ].Name, false ) );


        List<Type> raceTypes = new List<Type>();
        List<Type> classTypes = new List<Type>();
        
        // The pools keep duplicates. Example: a race listed by two buildings is twice as likely to
        // be drawn as one listed by a single building.
        foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){
            raceTypes.AddRange( bb.RaceTypes );
            classTypes.AddRange( bb.ClassTypes );
        }

        int raceIndex = UnityEngine.Random.Range( 0, raceTypes.Count );
        int classIndex = UnityEngine.Random.Range( 0, classTypes.Count );


        // Race and class are built only to read their type and Name, in the same way as the
        // single-choice case in the quest handler.
        PlayerRace race = (PlayerRace)InstanceBuilder.Build( raceTypes[ raceIndex ], new object[]{ false } );

        PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build( classTypes[ classIndex ]);

        
        // The dungeon, race and class events are queued first, then the Preparation state.
        EventManager.AddEvent( new RaceChoiceEvent( race.GetType(), race.Name ) );
        EventManager.AddEvent( new ClassChoiceEvent( playerClass.GetType(), playerClass.Name ) );
        EventManager.AddEvent( new SetStateEvent( KingdomState.Preparation ) );
    }

    public virtual void ProcessGameEvent( SetPotionPrepEvent _event ) {
        // Potion toggles are ignored outside the Preparation state.
        if ( KingdomManager.kingdom.CurrentState != KingdomState.Preparation )
            return;
        
        PotionSlot potions = KingdomManager.kingdom.Potions;
        
        if ( _event.toggleOn ){
            // Turning a potion on needs room in the slot. Example: with MaxSize 3 and three
            // potions already in, the request is dropped and the toggle stays off.
            if ( potions.PotionList.Count < potions.MaxSize ){ 
                _event.slot.Toggle = true;
                KingdomManager.kingdom.Potions.AddPotion( _event.slot.Item );
            } 
        }
        else{ 
            // Turning a potion off always goes through.
            _event.slot.Toggle = false;
            KingdomManager.kingdom.Potions.RemovePotion( _event.slot.Item );    
        }
        
        KingdomManager.interfaceManager.RefreshPanels();
    }
    
    
    /// <summary>
    /// Processes the game event.
    /// </summary>
    /// <param name='_event'>
    /// _event.
    /// </param>
    public virtual void ProcessGameEvent( GambleBackpackEvent _event ) {
        
        // Earlier gamble results are taken out of the loot first. Each matching item removes one
        // entry of its type from GambleItems. Example: two loot items of one type with a single
        // GambleItems entry remove only the first item. The removals are collected and applied
        // after the loop so the list is not changed while it is enumerated.
        if ( InfoCarrier.GetInfoCarrier().LootData.loot != null ){
        // remove first
            List<InventoryItem> removals = new List<InventoryItem>();
            
            foreach ( InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot  ){
                if ( KingdomManager.kingdom.GambleItems.Contains( item.GetType() ) ){
                    removals.Add( item );
                    KingdomManager.kingdom.GambleItems.Remove( item.GetType() );
                }
            }
            
            foreach ( InventoryItem item in removals ){
                InfoCarrier.GetInfoCarrier().LootData.loot.Remove( item );
            }
        }
        else {
            // With no loot yet, an empty loot list is created so items can be added below.
            LootData l = new LootData();
            l.loot = new List<InventoryItem>();
            InfoCarrier.GetInfoCarrier().LootData = l;
        }

        // add someJunk
        List<Type> itemPool = new List<Type>();
        // The pool holds tier 1 items and the quest item pool, plus tier 3 items once
        // BazaarBuildQuest3 is complete.
        itemPool.AddRange( InfoCarrier.GetInfoCarrier().itemTier1 );
        itemPool.AddRange( InfoCarrier.GetInfoCarrier().QuestItemPool ); 
        
        if ( KingdomManager.questManager.CompleteQuests.Contains( typeof(BazaarBuildQuest3) ) ){
            itemPool.AddRange( InfoCarrier.GetInfoCarrier().itemTier3 ); 
        }
        
        KingdomManager.kingdom.GambleItems.Clear();
        
        int tier1Counter = 0;
        
        // The loop ends only after numItems lockerable items are drawn, so the pool must hold at
        // least that many.
        while ( KingdomManager.kingdom.GambleItems.Count < _event.numItems ){
            int index = UnityEngine.Random.Range( 0, itemPool.Count );
            InventoryItem item = (InventoryItem)InstanceBuilder.Build( itemPool[ index ] );
            
            // Items that are not lockerable are built and dropped, and they stay in the pool.
            // Accepted items are taken out of the pool so they cannot be drawn twice.
            if ( ( item.ItemType & InventoryItemType.Lockerable ) ==  InventoryItemType.Lockerable ){
                KingdomManager.kingdom.GambleItems.Add( itemPool[ index ] );
                InfoCarrier.GetInfoCarrier().LootData.loot.Add( item );
                itemPool.RemoveAt( index );
                
                if ( InfoCarrier.GetInfoCarrier().itemTier1.Contains( item.GetType() )){
                    tier1Counter++;
                    // Once a second tier 1 item is taken, the rest of tier 1 is removed from the
                    // pool, so at most two tier 1 items appear.
                    if ( tier1Counter > 1 ){
                        foreach ( Type t in InfoCarrier.GetInfoCarrier().itemTier1 )
                            itemPool.Remove( t );
                    }
                }
                
                // A single tier 3 item removes the rest of tier 3 from the pool, so at most one
                // tier 3 item appears.
                if ( InfoCarrier.GetInfoCarrier().itemTier3.Contains( item.GetType() )){
                    foreach ( Type t in InfoCarrier.GetInfoCarrier().itemTier3 )
                            itemPool.Remove( t );
                }
            }
        }       

        // Charges the current price, then raises it for the next gamble. Example: a charge of 500
        // makes the next one 750.
        EventManager.AddEvent( new AddKingdomGoldEvent( -InfoCarrier.GetInfoCarrier().GamblePrice ) );
        InfoCarrier.GetInfoCarrier().GamblePrice += 250;
        EventManager.AddEvent( new SetStateEvent( KingdomManager.kingdom.CurrentState ) );
        
        // Only the first Backpack_Building rebuilds its preparation overlay buttons to show the
        // new items.
        foreach ( BuildingBase bb in KingdomManager.kingdom.Buildings ){
            if ( bb.GetType() == typeof(Backpack_Building) ){
                bb.SetupPrepOverlayButtons();
                break;
            }
        }
    }
}
