/*
 * Represents one dungeon site on a map or kingdom panel: it owns the clickable toggle button, the
 * layer flag sets that show or hide its artwork, and the record of runs that drives a completion
 * percentage. SetupDungeon chains layer flags, button creation, overlay, state overlay, build
 * animation and quest-marker layout, and does nothing once Demolish has set the demolished flag.
 * SetStateOverlay enables, restyles and rewires the button for each kingdom state. AddDungeonRun
 * stores a run, merges its class and badges, recomputes the percentage and queues silver or gold
 * flag events when thresholds are crossed. The dungeon field must be assigned before setup, since
 * SetupButtons and SetStateOverlay dereference it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class DungeonBuildingBase
{
    #region Variables
    /// <summary>
    /// Null until SetupButtons either fetches a button from the panel's layer set or builds one at
    /// mapPos, so most later steps check it first.
    /// </summary>
    protected ToggleButton buildingButton = null;
    protected ToggleButtonGroup toggleButtonGroup = null;
    /// <summary>
    /// Particle effect that SetStateOverlay destroys on every call and rebuilds only on the map for
    /// the golden-multiplier dungeon.
    /// </summary>
    protected AnimBase goldMuliplierSparkle = null;

    protected LayerPanelBase parentPanel = null;
    protected string name = null;
    protected string description = null;
    protected int attempts = 0;
    protected int wins = 0;
    /// <summary>
    /// Recomputed in AddDungeonRun as the floor of finished flags over total flags times 100.
    /// </summary>
    protected int totalPercentage = 0;
    /// <summary>
    /// Distinct class types taken from recorded runs; AddDungeonRun skips duplicates.
    /// </summary>
    protected List<Type> classVictories = new List<Type>();
    /// <summary>
    /// Bitwise OR of the Badges from every recorded run.
    /// </summary>
    protected AccoladesEnum accoladeVictories = AccoladesEnum.None;
    protected DungeonBuilderBase dungeon = null;
    /// <summary>
    /// Used only for the standalone button built when layerButtonName is null.
    /// </summary>
    protected Vector2 mapPos;
    protected List<DungeonRunSaveData> runs = null;

    /// <summary>
    /// Null means SetupButtons builds a standalone mesh button instead of fetching one from the
    /// layer set.
    /// </summary>
    protected string layerButtonName = null;
    /// <summary>
    /// When non-empty, this name and the _large flag sets replace the normal ones on the first
    /// recorded run.
    /// </summary>
    protected string layerButtonName_large = string.Empty;
    protected bool shouldAnimate = false;
    /// <summary>
    /// Set by Demolish; SetupDungeon skips all work once it is true.
    /// </summary>
    protected bool demolished = false;

    protected FlagsBase flagsOn = null;
    protected FlagsBase flagsOff = null;

    protected FlagsBase flagsOn_large = null;
    protected FlagsBase flagsOff_large = null;

    /// <summary>
    /// Toggled by AddDungeonRun: silver at 50 percent, gold replacing it at 100.
    /// </summary>
    protected FlagsBase silverFlags = null;
    protected FlagsBase goldFlags = null;

    protected DDGameObject questIndicator = null;
    protected Vector2 questIndicatorOffset = new Vector2(0.5f, -0.5f);
    #endregion
    /// <summary>
    /// Reads KingdomManager.kingdom.DungeonGroup, so the kingdom must exist before any building is
    /// constructed.
    /// </summary>
    public DungeonBuildingBase(LayerPanelBase _parentPanel)
    {
        parentPanel = _parentPanel;
        runs = new List<DungeonRunSaveData>();
        classVictories = new List<Type>();
        accoladeVictories = AccoladesEnum.None;
        flagsOn = new FlagsBase();
        flagsOff = new FlagsBase();
        flagsOn_large = new FlagsBase();
        flagsOff_large = new FlagsBase();
        silverFlags = new FlagsBase();
        goldFlags = new FlagsBase();

        toggleButtonGroup = KingdomManager.kingdom.DungeonGroup;
    }

    /// <summary>
    /// Same setup as the other constructor but defaults the parent to the main map panel; a public
    /// parameterless constructor is also what XmlSerializer needs to create instances.
    /// </summary>
    public DungeonBuildingBase()
    {
        parentPanel = KingdomManager.interfaceManager.MainMapPanel;
        runs = new List<DungeonRunSaveData>();
        classVictories = new List<Type>();
        accoladeVictories = AccoladesEnum.None;
        flagsOn = new FlagsBase();
        flagsOff = new FlagsBase();
        flagsOn_large = new FlagsBase();
        flagsOff_large = new FlagsBase();
        silverFlags = new FlagsBase();
        goldFlags = new FlagsBase();

        toggleButtonGroup = KingdomManager.kingdom.DungeonGroup;
    }

    #region GETSET
    public string Name { get { return name; } }
    public string Description { get { return description; } set { description = value; } }
    public int Attempts { get { return attempts; } set { attempts = value; } }
    public int Wins { get { return wins; } set { wins = value; } }
    public int PercentageComplete { get { return totalPercentage; } }
    public AccoladesEnum AccoladeVictories { get { return accoladeVictories; } }
    public List<Type> ClassVictories { get { return classVictories; } }
    public DungeonBuilderBase Dungeon { get { return dungeon; } }
    /// <summary>
    /// Throws NullReferenceException if dungeon has not been assigned.
    /// </summary>
    public System.Type DungeonType { get { return dungeon.GetType(); } }
    public ToggleButton BuildingButton { get { return buildingButton; } }

    /// <summary>
    /// Kept out of XML so runs are serialized once, through the array property below.
    /// </summary>
    [XmlIgnore]
    public List<DungeonRunSaveData> DungeonRuns { get { return runs; } set { runs = value; } }

    /// <summary>
    /// The getter returns a new array copy; the setter refills the existing list in place, so code
    /// holding the runs list sees the loaded data, and a null value makes AddRange throw.
    /// </summary>
    public DungeonRunSaveData[] XML_DungeonRuns
    {
        get { return runs.ToArray(); }
        set
        {
            runs.Clear();
            runs.AddRange(value);
        }
    }

    public bool ShouldAnimate { get { return shouldAnimate; } set { shouldAnimate = value; } }
    #endregion

    #region OVERRIDES
    /// <summary>
    /// Order matters: the button must exist before the state overlay, the animation and the quest
    /// layout use it.
    /// </summary>
    public virtual void SetupDungeon()
    {
        if (!demolished)
        {
            SetupLayers();
            SetupButtons();
            SetupOverlay();
            SetStateOverlay(KingdomManager.kingdom.CurrentState);
            FireBuildAnimation();
            SetupQuestFlags();
        }
    }


    /// <summary>
    /// Queues build animation and sounds only outside loading, when animation is requested, on the
    /// kingdom panel, and for a layer-set button; standalone map buttons never animate.
    /// </summary>
    protected virtual void FireBuildAnimation()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading && shouldAnimate && parentPanel == KingdomManager.interfaceManager.KingdomPanel && buildingButton != null && layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingBuildEvent(0, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioBuildingEvent(0));
            EventManager.AddEvent(new AudioWallBreakEvent(0, false));
        }
    }

    /// <summary>
    /// Same guard as FireBuildAnimation, queuing the destroy animation and wall-break sound.
    /// </summary>
    protected virtual void FireDestroyAnimation()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading && shouldAnimate && parentPanel == KingdomManager.interfaceManager.KingdomPanel && buildingButton != null && layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingDestroyEvent(0, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioWallBreakEvent(0, false));
        }
    }
    #endregion

    #region Build Stuff
    /// <summary>
    /// Queues events rather than toggling layers directly, so the flags change when the event
    /// manager processes them.
    /// </summary>
    protected void SetupLayers()
    {
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOn, true));
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOff, false));
    }

    /// <summary>
    /// Builds or fetches the button, then attaches the tooltip, click events and group membership;
    /// AddDungeonRun can run it again after destroying the old button.
    /// </summary>
    protected virtual void SetupButtons()
    {
        if (layerButtonName != null)
        {
            buildingButton = (parentPanel.LayerSet.GetButton(layerButtonName));
            buildingButton.name = "DungeonLayerButton_" + layerButtonName;
        }
        else
        {
            // Sprite state ids for the standalone button; random-draw dungeons use a different up
            // state.
            int upState = 21504;
            int overState = 21505;
            int randomState = 21510;

            if (dungeon.RandomDraw)
            {
                upState = 21511;
            }

            // Eight outline points handed to CreateClockwisePlane to form the button's mesh.
            List<Vector3> points = new List<Vector3>
            {
                new Vector3(0.6110016f, 0.07898192f, 0.0f),
                new Vector3(0.1479475f, 0.2957307f, 0.0f),
                new Vector3(0.05927747f, 0.6110016f, 0.0f),
                new Vector3(0.2760263f, 0.8967159f, 0.0f),
                new Vector3(0.5617406f, 0.9755337f, 0.0f),
                new Vector3(0.945977f, 0.8671592f, 0.0f),
                new Vector3(1.123317f, 0.5715927f, 0.0f),
                new Vector3(0.9952381f, 0.2366174f, 0.0f)
            };

            Mesh buttonMesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(points);
            buildingButton = ToggleButton.CreateNew(1.1333333f, 1.1333333f, buttonMesh, upState, randomState, overState, overState);
            buildingButton.name = name;
            parentPanel.AddChild(buildingButton);

            // The z of -1 matches the depth MoveButton uses.
            buildingButton.transform.localPosition = new Vector3(mapPos.x, mapPos.y, -1);
        }


        // Easy is the fallback for any rating the switch does not list.
        string dungeonDifficulty = (TextManager.getTextManager().GetText("Dungeon_DifficultyEasy"));
        switch (dungeon.DifficultyRating)
        {
            case Difficulty.Normal:
                dungeonDifficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
                break;
            case Difficulty.Hard:
                dungeonDifficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
                break;
            case Difficulty.Vicious:
                dungeonDifficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
                break;
        }

        buildingButton.ToolTip = name + "\n" + dungeonDifficulty;
        buildingButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
        buildingButton.ToolTipVerticalDock = ToolTipVDock.Top;
        // Buttons above local y 16 dock the tooltip to the bottom instead of the top.
        if (buildingButton.transform.localPosition.y > 16)
        {
            buildingButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
        }

        // The main map gets hover highlight events; other panels instead get the jiggling quest
        // indicator built below.
        if (parentPanel == KingdomManager.interfaceManager.MainMapPanel)
        {
            buildingButton.AddEvent(MouseEventType.mouseOver, typeof(HighlightQuestEvent), this);
            buildingButton.AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent));
            buildingButton.AddEvent(MouseEventToggles.toggledOn, typeof(ShowDungeonInfoEvent), this, true, false);
            buildingButton.AddEvent(MouseEventToggles.toggledOff, typeof(HideDungeonInfoEvent));


        }
        else
        {
            buildingButton.AddEvent(MouseEventToggles.toggledOn, typeof(ShowDungeonInfoEvent), this, true, false);
            buildingButton.AddEvent(MouseEventToggles.toggledOff, typeof(HideDungeonInfoEvent));

            // The indicator is two sprites, each inside its own looping jiggle animation.
            questIndicator = DDGameObject.CreateNew(0, 0);
            buildingButton.AddChild(questIndicator);

            AnimTransform block01 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            questIndicator.AddChild(block01);
            block01.transform.localPosition = new Vector3(0, 0, 0);
            SpriteBase spec01 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203, 472, 203 + 68, 472 + 68), 1.1333333f, 1.1333333f);
            block01.AddChild(spec01);
            spec01.transform.localPosition = new Vector3(-0.4f, -0.16666666f, 0);

            AnimTransform block02 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
            questIndicator.AddChild(block02);
            block02.transform.localPosition = new Vector3(0.16666667f, -0.16666666f, 0);
            SpriteBase spec02 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(416, 472, 416 + 68, 472 + 68), 1.1333333f, 1.1333333f);
            block02.AddChild(spec02);
            spec02.transform.localPosition = new Vector3(-0.4f, -0.16666666f, 0.01f);

            questIndicator.transform.localPosition = new Vector3(questIndicatorOffset.x, questIndicatorOffset.y, -0.1f);

            // Both blocks of one indicator get the same value, taken from world x, so indicators
            // at different positions receive different values; world x 8 gives 1.0.
            float offset = questIndicator.transform.position.x * 0.125f;
            block01.Play(offset, true);
            block02.Play(offset, true);
        }
        

        if (toggleButtonGroup != null)
        {
            toggleButtonGroup.AddButton(buildingButton);
        }

        // The Contains check matters because AddDungeonRun can call SetupButtons again for the
        // same building.
        if (dungeon.RandomDraw && !KingdomManager.kingdom.RandomDungeons.Contains(this))
        {
            KingdomManager.kingdom.RandomDungeons.Add(this);
        }
    }

    /// <summary>
    /// Called by SetupQuestFlags on quest buildings; throws if this building's button has not been
    /// created.
    /// </summary>
    public void MoveButton(float _x, float _y)
    {
        buildingButton.transform.localPosition = new Vector3(_x, _y, -1);
    }

    /// <summary>
    /// Empty hook that subclasses override to add overlay content.
    /// </summary>
    protected virtual void SetupOverlay() { }
    #endregion

    #region Demolish Stuff
    /// <summary>
    /// Destroys the button and indicator but keeps the references; the demolished flag blocks any
    /// later SetupDungeon.
    /// </summary>
    public virtual void Demolish()
    {
        demolished = true;

        if (buildingButton != null)
        {
            buildingButton.Destroy();
        }

        if (questIndicator != null)
        {
            questIndicator.Destroy();
        }
    }
    #endregion

    #region SET_STATED
    /// <summary>
    /// Disables the button first and re-enables it only for Map and Building states, so any other
    /// state leaves it disabled and the indicator hidden.
    /// </summary>
    public virtual void SetStateOverlay(KingdomState kingdomStates)
    {
        if (buildingButton != null)
        {
            buildingButton.ButtonEnabled = false;

            if (questIndicator != null)
            {
                questIndicator.Visible = false;
            }
            if (kingdomStates == KingdomState.Map || kingdomStates == KingdomState.Building)
            {
                buildingButton.ButtonEnabled = true;

                if (questIndicator != null)
                {
                    questIndicator.Visible = true;
                }
            }


            if (goldMuliplierSparkle != null)
            {
                goldMuliplierSparkle.Destroy();
            }

            // Compares the carrier's golden-multiplier type with this dungeon's runtime type.
            if (kingdomStates == KingdomState.Map && InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == dungeon.GetType())
            {
                goldMuliplierSparkle = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f, 1.0f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[] { new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1.0f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f) }, true, new Vector3(0.0f, 1.5f, 0.0f), new Vector3(0.5f, 1.0f, 0.0f), new Vector3(0.0f, 1.0f, 0.0f), new Vector3(0.5f, 0.5f, 0.0f), false, true, 0, 100, ParticleShaderEnum.additive, true, 20.0f, true);
                buildingButton.AddChild(goldMuliplierSparkle);
                goldMuliplierSparkle.transform.localPosition = new Vector4(1.0f, -buildingButton.Height + 1.0f, -0.5f);
                goldMuliplierSparkle.Play(0.1f, true);
            }

            // Removing first keeps repeated calls from stacking double-click handlers.
            buildingButton.RemoveEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent));

            // With a forcing quest, double-click is wired only when that quest is current or
            // already completed; otherwise it is always wired.
            if (dungeon.ForceQuest != null)
            {
                QuestBase foundQuest = null;
                foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
                {
                    if (quest.GetType() == dungeon.ForceQuest)
                    {
                        foundQuest = quest;
                        break;
                    }
                }

                if (foundQuest != null)
                {
                    buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
                }

                foreach (Type completedQuest in KingdomManager.questManager.CompleteQuests)
                {
                    if (completedQuest == dungeon.ForceQuest)
                    {
                        buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
                        break;
                    }
                }
            }
            else
            {
                buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
            }



            if (kingdomStates == KingdomState.RaceClassChoice || kingdomStates == KingdomState.Preparation)
            {
                // Exact type check, so subclasses of LayerToggleButton are not restyled here.
                if (BuildingButton.GetType() == typeof(LayerToggleButton))
                {
                    ((LayerToggleButton)BuildingButton).ShowDisabled = false;
                    BuildingButton.LookEnabled();
                    // The dungeon currently held by the info carrier is shown disabled; all others
                    // look enabled.
                    if (InfoCarrier.GetInfoCarrier().Dungeon == DungeonType)
                    {
                        ((LayerToggleButton)BuildingButton).ShowDisabled = true;
                        BuildingButton.LookDisabled();
                    }

                    // Calling MouseOut refreshes the button's displayed state after the restyle.
                    BuildingButton.MouseOut();
                }
            }
        }
    }
    #endregion

    #region UPDATE
    public void AddDungeonRun(DungeonRunSaveData _dungeonRunSaveData)
    {
        // On the first run only, a building with a large layer name swaps to the large name and
        // flag sets and rebuilds its layers, button and quest markers.
        if (DungeonRuns.Count == 0 && layerButtonName_large != string.Empty)
        {
            layerButtonName = layerButtonName_large;
            flagsOn = flagsOn_large;
            flagsOff = flagsOff_large;

            if (buildingButton != null)
            {
                buildingButton.Destroy();
            }
            SetupLayers();
            SetupButtons();
            SetupQuestFlags();
        }

        DungeonRuns.Add(_dungeonRunSaveData);

        if (!classVictories.Contains(_dungeonRunSaveData.Class.Type))
        {
            classVictories.Add(_dungeonRunSaveData.Class.Type);
        }

        // Badges are merged as bits, so repeat badges add nothing.
        accoladeVictories = (AccoladesEnum)((int)accoladeVictories | _dungeonRunSaveData.Badges);


        // Example: 10 classes and 8 accolades give 16 total flags.
        int totalFlags = KingdomObject.GetFullClassList().Count + KingdomObject.GetFullAccoladeList().Count - 2;
        int totalDoneFlags = 0;

        foreach (AccoladeBase accolade in KingdomObject.GetFullAccoladeList())
        {
            // An accolade counts only when all of its bits are present in the merged victories.
            if ((accolade.FlagEnum & accoladeVictories) == accolade.FlagEnum)
            {
                totalDoneFlags++;
            }
        }


        totalDoneFlags += classVictories.Count;
        int lastPercentComplete = totalPercentage;
        // Example: 15 finished of 16 gives 93.75, floored to 93; 16 of 16 gives 100.
        totalPercentage = Mathf.FloorToInt(totalDoneFlags / (float)totalFlags * 100f);

        // Flag events are queued only when the percentage changes, and the 50 and 100 checks fire
        // only on the run that crosses them.
        if (totalPercentage != lastPercentComplete)
        {
            if (lastPercentComplete < 50 && totalPercentage >= 50)
            {
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, true));
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, false));
            }

            if (lastPercentComplete < 100 && totalPercentage >= 100)
            {
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, false));
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, true));
            }

            // Both flag sets turn on when finished flags exceed the total: by more than one in the
            // special edition, by any amount otherwise; with 16 total, 17 qualifies only outside
            // the special edition.
            if (InfoCarrier.GetInfoCarrier().SpecialEdition)
            {
                if (totalDoneFlags - totalFlags > 1)
                {
                    EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, true));
                    EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, true));
                }
            }
            else if (totalDoneFlags > totalFlags)
            {
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, silverFlags, true));
                EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, goldFlags, true));
            }
        }
    }
    #endregion

    #region QUESTS
    /// <summary>
    /// Lays each viable quest's own building button out in rows over this button; quests are placed
    /// left to right and wrap when a row is full.
    /// </summary>
    public void SetupQuestFlags()
    {
        if (buildingButton != null)
        {
            List<QuestBase> viableQuests = KingdomManager.questManager.GetViableQuests(this);
            int y = 0;
            int x = 0;
            int maxWidth = 1;
            int maxHeight = 1;
            int totalNumber = viableQuests.Count;
            if (totalNumber > 0)
            {
                // Example: width 4 gives 4 / 1.1333 = 3.53, rounded up to 4 slots per row.
                int maxRoom = Mathf.CeilToInt(buildingButton.Width / 1.1333333f);
                maxWidth = Mathf.Min(totalNumber, maxRoom);
                // Integer division: 5 quests over 4 columns gives a height of 1, and the row
                // height stays at that value for every row.
                maxHeight = Mathf.FloorToInt(totalNumber / maxWidth);
                foreach (QuestBase quest in viableQuests)
                {
                    // Column x times the cell width, but at least 1.1333, plus half a cell, minus
                    // half of 1.1333, so each quest button is centred in its cell.
                    float offsetXPer = Mathf.Max(buildingButton.Width / maxWidth, 1.1333333f) * x + buildingButton.Width / maxWidth / 2 - 0.56666666f;
                    float offsetYPer = buildingButton.Height / maxHeight * y + buildingButton.Height / maxHeight / 2;

                    x++;
                    totalNumber--;

                    // After a full row, the width is recomputed from the quests left; with 5
                    // quests and 4 slots the second row has one column.
                    if (x >= maxWidth)
                    {
                        x = 0;
                        y++;
                        maxWidth = Mathf.Min(totalNumber, maxRoom);
                    }

                    // Y is subtracted so later rows sit lower than the first.
                    quest.QuestBuilding.MoveButton(buildingButton.transform.localPosition.x + offsetXPer, buildingButton.transform.localPosition.y - offsetYPer);
                }
            }
        }
    }
    #endregion
}
