/*
 * Holds the shared state and UI setup for a kingdom building: its lists of race, class, slot and
 * encounter types, and the overlays hung off a layer button looked up from its parent panel.
 * SetupBuilding runs the setup steps in a fixed order: layer flags, button and label, slots,
 * race/class overlay, prep overlay, indicators and codex entries. Between the indicators and the
 * codex entries it applies the kingdom's current state through SetStateOverlay, which first resets
 * every overlay and then re-shows only what that state needs. InfoCarrier and
 * KingdomManager.kingdom are the shared state: choices, quests, gold and loot are read from them.
 * Upgrade passes this building's slots through InfoCarrier to the next building set up. Most
 * effects on the wider UI are queued as EventManager events rather than applied directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A class that most Kingdom Buildings will inherit from.
/// </summary>
public class BuildingBase
{
    // name of building
    protected string name;
    // name of layer button. if null the building has no layer button (eg. Portal)
    protected string layerButtonName;
    // the number of the sprite for on the Header that shows for the building
    protected int spriteNum_Header = 53251;
    // special overlay offset
    protected Vector3 overlayOffset_raceClass = new Vector3(0, 0, 0);
    /// <summary>
    /// overlayOffset_preps shifts the prep overlay grid the same way overlayOffset_raceClass shifts
    /// the race/class grid; each is added after the +20 lift and is discarded when
    /// overlayCenterPoint is (0,0).
    /// </summary>
    protected Vector3 overlayOffset_preps = new Vector3(0, 0, 0);

    // building level
    protected int level;
    // upgrade cost
    protected int upgradeCost;

    // boolean if this is can be upgraded or not
    protected bool canUpgrade;

    // whether the building has been destroyed
    protected bool demolished;

    // button used to show building panel
    protected ButtonBase buildingButton;
    // the label for the building button
    protected LabelPanel label;
    // lists of what classes and races can be picked here
    protected List<System.Type> classTypes;
    /// <summary>
    /// The overlay builds these by reflection: each race type needs a constructor taking one bool,
    /// and each class type in classTypes and in raceClassTypes needs a parameterless constructor.
    /// </summary>
    protected List<System.Type> raceTypes;
    // this is a list of all possible class types - future proofing for when restrictions etc
    protected List<System.Type> possibleClassTypes;
    // classes that are only possible with particular races
    protected Dictionary<System.Type, System.Type> raceClassTypes;
    // the overlay buttons
    protected List<PrepOverlayToggleButton> classButtons;
    /// <summary>
    /// Null until SetupRaceClassOverlayButtons first runs; each call removes the old buttons from
    /// the building button and destroys them before making new ones.
    /// </summary>
    protected List<PrepOverlayToggleButton> raceButtons;
    // the prep overlay toggle buttons
    protected List<PrepOverlayToggleButton> prepButtons;
    /// <summary>
    /// Replaced with a fresh group on every SetupPrepOverlayButtons call, whereas race and class
    /// buttons join the kingdom-wide RaceGroup and ClassGroup.
    /// </summary>
    protected ToggleButtonGroup prepButtonsGroup;

    // the overlay to show when the building button is clicked for this building
    protected InfoPanelBase buildingPanel;
    // the "submenu" to show when a "in-dungeon" thing item is clicked to deal with it
    protected InfoPanelBase purchasePanel;
    // the buildings sales interaction "item type"
    protected InventoryItemType salesInteractionTypes;
    // available options for slot types
    protected List<System.Type> slotTypes;
    // the slots at this building
    protected List<BuildingSlot> slots;
    protected List<BuildingSlot> upgradeSlots;
    // the preparation slot that's curently selected
    protected BuildingSlot currentPrep;

    // Reference to parent panel
    protected LayerPanelBase parentPanel;

    // a boolean value for if the Glow should be on or not
    protected bool glow;

    // where the center of the overlay button(s) should be
    protected Vector3 overlayCenterPoint;

    // types of enemy and bosses that can be encountered at this particular building (not taking into account area etc)
    protected List<System.Type> enemyTypes;
    protected List<System.Type> bossTypes;
    // types of shop items that can be encountered at this particular building (not taking into account area etc)
    protected List<System.Type> shopItemTypes;
    // the glyphs that this building can lead to if a quest exists
    protected List<System.Type> glyphTypes;

    // whole lotta buildings
    protected List<System.Type> seriesBuildings;

    // for the group sprite of the preps
    protected SpriteBase prepGrouping;
    /// <summary>
    /// Bordered backdrops sized to the bounding box of their buttons; destroyed and recreated on
    /// every rebuild, and not recreated when no buttons were placed.
    /// </summary>
    protected SpriteBase raceClassGrouping;

    // the indicator for intrest for the building
    protected DDGameObject interestIndicator;
    /// <summary>
    /// Both indicators are created in SetupNotifications and can only become visible in the
    /// Building state of SetStateOverlay.
    /// </summary>
    protected DDGameObject upgradeIndicator;

    // which flags should show the building
    protected FlagsBase flagsOn;
    // inverse
    protected FlagsBase flagsOff;

    #region State Grouping Functions
    public bool Demolished
    {
        get { return demolished; }
    }

    public string Name
    {
        get { return name; }
    }

    public int Level
    {
        get { return level; }
    }

    /// <summary>
    /// Compared with kingdom gold in SetStateOverlay to decide whether the upgrade indicator shows.
    /// </summary>
    public int UpgradeCost
    {
        get { return upgradeCost; }
        set { upgradeCost = value; }
    }

    public ButtonBase BuildingButton
    {
        get { return buildingButton; }
    }

    /// <summary>
    /// Returns the live list, not a copy; Upgrade hands this same list to InfoCarrier.
    /// </summary>
    public List<BuildingSlot> Slots
    {
        get { return slots; }
    }

    public List<BuildingSlot> UpgradeSlots
    {
        get { return upgradeSlots; }
    }

    public bool CanUpgrade
    {
        get { return canUpgrade; }
        set { canUpgrade = value; }
    }

    public List<System.Type> ClassTypes
    {
        get { return classTypes; }
    }

    public List<System.Type> RaceTypes
    {
        get { return raceTypes; }
    }

    public Dictionary<System.Type, System.Type> RaceClassTypes
    {
        get { return raceClassTypes; }
    }

    public List<System.Type> PossibleClassTypes
    {
        get { return possibleClassTypes; }
    }

    public List<System.Type> SlotTypes
    {
        get { return slotTypes; }
    }

    /// <summary>
    /// Read in the Preparation state to toggle on the prep button whose slot type, and for locker
    /// and backpack slots also item type, matches.
    /// </summary>
    public BuildingSlot CurrentPrep
    {
        get { return currentPrep; }
        set { currentPrep = value; }
    }

    public List<System.Type> EnemyTypes
    {
        get { return enemyTypes; }
        set { enemyTypes = value; }
    }

    public List<System.Type> BossTypes
    {
        get { return bossTypes; }
        set { bossTypes = value; }
    }

    public List<System.Type> GlyphTypes
    {
        get { return glyphTypes; }
        set { glyphTypes = value; }
    }

    public InventoryItemType SalesItemTypes
    {
        get { return salesInteractionTypes; }
    }

    public InfoPanelBase PurchasePanel
    {
        get { return purchasePanel; }
        set { purchasePanel = value; }
    }
    
    public List<System.Type> SeriesBuildings
    {
        get { return seriesBuildings; }
    }

    public ToggleButtonGroup PrepButtonsGroup
    {
        get { return prepButtonsGroup; }
    }

    public LabelPanel Label
    {
        get { return label; }
        set { label = value; }
    }

    /// <summary>
    /// A value of (0,0) makes both overlays fall back to centering on the building button itself.
    /// </summary>
    public Vector3 OverlayCentrePoint
    {
        get { return overlayCenterPoint; }
    }

    public int SpriteNum_Header
    {
        get { return spriteNum_Header; }
        set { spriteNum_Header = value; }
    }

    /// <summary>
    /// Write-only; the value is stored so SetupButtons can apply it when the value is set before
    /// the button exists.
    /// </summary>
    public bool Glow
    {
        set
        {
            glow = value;

            if (buildingButton != null)
            {
                buildingButton.SetGlow(glow);
            }
        }
    }
    #endregion
    /// <summary>
    /// Every type and slot list starts empty rather than null, so subclasses can add to them after
    /// this constructor and the setup loops can iterate them safely. The button lists and groupings
    /// stay null until their setup methods run, and their null checks cover that.
    /// InventoryItemType.None as the sales type keeps the interest indicator from ever showing.
    /// </summary>
    public BuildingBase(LayerPanelBase _parentPanel)
    {
        parentPanel = _parentPanel;

        //instantiate any lists
        classTypes = new List<System.Type>();
        possibleClassTypes = new List<System.Type>();
        raceTypes = new List<System.Type>();
        raceClassTypes = new Dictionary<System.Type, System.Type>();
        salesInteractionTypes = InventoryItemType.None;
        enemyTypes = new List<System.Type>();
        bossTypes = new List<System.Type>();
        glyphTypes = new List<System.Type>();
        slots = new List<BuildingSlot>();
        upgradeSlots = new List<BuildingSlot>();
        slotTypes = new List<System.Type>();
        seriesBuildings = new List<System.Type>();

        demolished = false;

        flagsOn = new FlagsBase();
        flagsOff = new FlagsBase();
        overlayCenterPoint = new Vector3();
    }
    #region Kingdom Building Setup Functions
    /// <summary>
    /// Initialises the building in the kingdom
    /// </summary>
    public void SetupBuilding()
    {
        //Add this building to duh kingdom
        KingdomManager.kingdom.Buildings.Add(this);
        
        //Setup the layers for this building!
        SetupLayers();

        //Setup the buttons so they can be interacted with.
        SetupButtons();

        //Setup the slots so prep things can happen
        SetupSlots();

        //Setup the overlay that shows race/class picking
        SetupRaceClassOverlayButtons();

        //Setup the overlay that shows when preparing at the building
        SetupPrepOverlayButtons();

        // The order of the calls above matters: SetupButtons assigns buildingButton, which every
        // later step dereferences, and the prep overlay counts Slots, so SetupSlots runs before
        // it. These indicators must exist before SetStateOverlay sets their visibility without a
        // null check.
        SetupNotifications();

        // Applies the current kingdom state so freshly built overlays start hidden or shown to
        // match it.
        SetStateOverlay(KingdomManager.kingdom.CurrentState);

        SetupCodexEntries();

        //if the flags is set to open the building panel - trigger it
        if (KingdomManager.kingdom.OpenNextBuilding)
        {
            // The flag is cleared first so only this building opens. Upgrade sets it when not
            // loading, so the building set up right after an upgrade opens its panel straight
            // away; the button is toggled on to match the queued show event.
            KingdomManager.kingdom.OpenNextBuilding = false;

            ((ToggleButton)buildingButton).ToggledOn = true;
            EventManager.AddEvent(new UIShowBuildingPanelEvent(this));
        }

        // Runs last, after any panel opening, and does nothing during loading.
        FireBuildAnimation();
    }

    /// <summary>
    /// Queues the build animation at the button's local position and a build sound, only outside
    /// loading and only for buildings with a button, a parent panel and a layer button name.
    /// Buildings restored while loading, or with no layer button, appear without either.
    /// </summary>
    protected virtual void FireBuildAnimation()
    {
        if(!InfoCarrier.GetInfoCarrier().IsLoading &&
            buildingButton != null &&
            parentPanel != null &&
            layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingBuildEvent(0, parentPanel, layerButtonName, buildingButton.LocalPosition));
            EventManager.AddEvent(new AudioBuildingEvent(0));
        }
    }

    /// <summary>
    /// Uses the same guards as FireBuildAnimation but queues no sound.
    /// </summary>
    protected virtual void FireDestroyAnimation()
    {
        if (!InfoCarrier.GetInfoCarrier().IsLoading &&
            buildingButton != null &&
            parentPanel != null &&
            layerButtonName != null)
        {
            EventManager.AddEvent(new AnimBuildingDestroyEvent(0, parentPanel, layerButtonName, buildingButton.LocalPosition));
        }
    }

    /// <summary>
    /// Sets the conditions where this building shows or not! (trigger events for the layer bois)
    /// </summary>
    protected void SetupLayers()
    {
        // flagsOn is sent with true and flagsOff with false to the parent panel's layer set; both
        // are the empty FlagsBase instances from the constructor unless a subclass fills them
        // before SetupBuilding.
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOn, true));
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, flagsOff, false));
    }
    /// <summary>
    /// Set up the buttons which will link to the building and make the building panel show!
    /// </summary>
    protected virtual void SetupButtons()
    {
        // A building with a null layerButtonName gets no button, label or glow here, and
        // buildingButton stays null.
        if (layerButtonName != null)
        {
            // The button already exists in the parent layer set and is found by name; the casts
            // below require it to be a ToggleButton. The tooltip is built from the text keys name
            // + "_Name" and name + "_ToolTip".
            buildingButton = parentPanel.LayerSet.GetButton(layerButtonName);
            //names the layer button!
            buildingButton.name = "LayerButton_" + layerButtonName;
            // set the tool tip
            buildingButton.ToolTip = TextManager.getTextManager().GetText(name + "_Name") + "\n" + TextManager.getTextManager().GetText(name + "_ToolTip");
            // set the tool tip location
            buildingButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
            // Top docking is the default; a local y above 17 switches it to bottom docking.
            buildingButton.ToolTipVerticalDock = ToolTipVDock.Top;
            // if the button is on the bottom half of the screen shows the tooltip from the bottom
            if (buildingButton.transform.localPosition.y > 17.0f)
            {
                buildingButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
            }
            //sets up the toggling buttons - links to building panel and makes sure only one building panel is open at a time
            ((ToggleButton)buildingButton).AddEvent(MouseEventToggles.toggledOn, typeof(UIShowBuildingPanelEvent), this);
            ((ToggleButton)buildingButton).AddEvent(MouseEventToggles.toggledOff, typeof(UIHideBuildingPanelEvent));

            // Toggling on queues UIShowBuildingPanelEvent carrying this building and toggling off
            // queues the hide event; the button is then registered in the kingdom-wide
            // BuildingGroup.
            KingdomManager.kingdom.BuildingGroup.AddButton((ToggleButton)buildingButton);

            // create the name above
            label = LabelPanel.CreateNew(TextManager.getTextManager().GetText(name + "_Name"));
            // The label is a child of the button, so its local position below is relative to the
            // button.
            buildingButton.AddChild(label);

            // work out direction of center from building to overlay
            Vector3 labelOffset = overlayCenterPoint - buildingButton.transform.localPosition;
            // The same +20 lift is applied in both overlay setups and in SetupNotifications, so
            // the label, overlays and indicators share one anchor point.
            labelOffset.y += 20;

            // Centers the label on the anchor by subtracting half its width and height.
            label.transform.localPosition = new Vector3(labelOffset.x - label.Width / 2, labelOffset.y - label.Height/2, -0.5f);

            // rejig for sub-pixel rendering
            float pixel = 1.0f / 30.0f;

            // Snaps the world position down to a multiple of 1/30. For example, a world x of 1.04
            // gives 1.04 / (1/30) = 31.2, which floors to 31, and 31 / 30 ≈ 1.0333.
            float newX = Mathf.Floor(label.transform.position.x / pixel);
            newX *= pixel;

            float newY = Mathf.Floor(label.transform.position.y / pixel);
            newY *= pixel;

            label.transform.position = new Vector3(newX, newY, label.transform.position.z);

            // Hidden until something else shows it.
            label.Visible = false;
        }

        // set the Glow boolean
        if (buildingButton != null)
        {
            // Reapplies the stored glow, so a Glow value set before the button existed takes
            // effect here.
            buildingButton.SetGlow(glow);
        }
    }
    /// <summary>
    /// Setup the class button options for this building's overlay
    /// </summary>
    protected virtual void SetupRaceClassOverlayButtons()
    {
        // first destroy the buttons, if they exist
        if (classButtons != null)
        {
            // Rebuild path: each old class button is detached from the building button, removed
            // from the kingdom's ClassGroup and destroyed.
            foreach (PrepOverlayToggleButton button in classButtons)
            {
                buildingButton.RemoveChild(button);
                KingdomManager.kingdom.ClassGroup.RemoveButton(button);
                button.Destroy();
            }
        }

        if (raceButtons != null)
        {
            foreach (PrepOverlayToggleButton button in raceButtons)
            {
                buildingButton.RemoveChild(button);
                KingdomManager.kingdom.RaceGroup.RemoveButton(button);
                button.Destroy();
            }
        }

        classButtons = new List<PrepOverlayToggleButton>();
        raceButtons = new List<PrepOverlayToggleButton>();

        // x holds the running minimum and y the running maximum. Starting at (100, -100) lets the
        // first button overwrite both; if no button is placed, y - x stays at -200 and no backdrop
        // is made.
        Vector2 overlayXRange = new Vector2(100, -100);
        Vector2 overlayYRange = new Vector2(100, -100);

        // setup numbers for how many columns and rows
        int numberOfCols = 3;
        // Centering uses at most 3 columns, and the row count rounds up. For example, 5 races give
        // min(5, 3) = 3 columns and ceil(5 / 3) = 2 rows.
        int numberOfCols2 = Mathf.Min(raceTypes.Count, numberOfCols);
        int numberOfRows = Mathf.CeilToInt(raceTypes.Count / (float)numberOfCols);

        // work out direction of center from building to overlay
        Vector3 offset = overlayCenterPoint - buildingButton.transform.localPosition;
        offset.y += 20;
            
        offset += overlayOffset_raceClass;

        // center point is 0,0 fallback position
        if (overlayCenterPoint.x == 0 && overlayCenterPoint.y == 0)
        {
            // The fallback centers the grid on the button's own middle and drops both the +20 lift
            // and overlayOffset_raceClass.
            offset = new Vector3(buildingButton.Width / 2, buildingButton.Height / 2);
        }

        // setup spacing
        float xSpacing = 4.0f / 3.0f;
        // Centers the columns on the offset. With 3 columns, xOffset = -(4/3 × 3) / 2 + (4/3) / 2
        // = -4/3, giving column centers -4/3, 0 and 4/3. With 2 columns it is -2/3, giving -2/3
        // and 2/3.
        float xOffset = ((xSpacing * numberOfCols2) / -2) + (xSpacing / 2);

        float ySpacing = 4.0f / 3.0f;
        // Rows are centered the same way: 2 rows give yOffset = -2/3 and row centers -2/3 and 2/3.
        float yOffset = ((ySpacing * numberOfRows) / -2) + (ySpacing / 2);

        int currentX = 0;
        int currentY = 0;

        foreach (System.Type type in raceTypes)
        {
            // Each race is constructed with false through its one-bool constructor and is used
            // only for its description, sprite number and name. If a type has no such constructor,
            // GetConstructor returns null and the Invoke throws.
            PlayerRace race = (PlayerRace)type.GetConstructor(new Type[] { typeof(bool) }).Invoke(new object[] { false });
            PrepOverlayToggleButton achoice = PrepOverlayToggleButton.CreateNew(PrepType.Race);
            achoice.ToolTip = race.Description;
            achoice.raceClassType = race.GetType();
            achoice.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(race.SpriteNum, 1.0f, 1.0f);
            buildingButton.AddChild(achoice);
            // Subtracting half the button's size centers it on its grid cell; z 2 matches the
            // hidden depth that SetStateOverlay resets buttons to.
            achoice.transform.localPosition = offset + new Vector3(currentX * xSpacing + xOffset - achoice.Width / 2, currentY * ySpacing + yOffset - achoice.Height / 2, 2);
            achoice.Visible = false;

            // These four checks widen the bounding box that the backdrop sprite is later sized to.
            if (achoice.transform.localPosition.x < overlayXRange.x)
            {
                overlayXRange.x = achoice.transform.localPosition.x;
            }
            if (achoice.transform.localPosition.x + achoice.Width > overlayXRange.y)
            {
                overlayXRange.y = achoice.transform.localPosition.x + achoice.Width;
            }

            if (achoice.transform.localPosition.y < overlayYRange.x)
            {
                overlayYRange.x = achoice.transform.localPosition.y;
            }
            if (achoice.transform.localPosition.y + achoice.Height > overlayYRange.y)
            {
                overlayYRange.y = achoice.transform.localPosition.y + achoice.Height;
            }

            raceButtons.Add(achoice);
            // RaceGroup is kingdom-wide, so race buttons from every building share it.
            KingdomManager.kingdom.RaceGroup.AddButton(achoice);

            // if race already chose, toggle it
            if (type == InfoCarrier.GetInfoCarrier().RaceChoice)
            {
                // Restores the race already held in InfoCarrier's RaceChoice, so a rebuild keeps
                // the selection shown.
                achoice.ToggledOn = true;
            }
            // On release the restriction check event is added before the RaceChoiceEvent, which
            // carries the race type and name.
            achoice.AddEvent(MouseEventType.mouseRelease, typeof(CheckRaceClassRestrictionEvent));
            achoice.AddEvent(MouseEventType.mouseRelease, typeof(RaceChoiceEvent), type, race.Name);
            
            // Wraps to a new row after 3 buttons.
            currentX++;
            if (currentX >= numberOfCols)
            {
                currentX = 0;
                currentY++;
            }
        }

        // work out group sizes again
        numberOfCols2 = Mathf.Min(classTypes.Count, numberOfCols);
        // Class rows are fixed at 1 for centering, so only the column count depends on
        // classTypes.Count.
        numberOfRows = 1;

        xSpacing = 4.0f / 3.0f;
        xOffset = ((xSpacing * numberOfCols2) / -2) + (xSpacing / 2);

        ySpacing = 4.0f / 3.0f;
        yOffset = ((ySpacing * numberOfRows) / -2) + (ySpacing / 2);
            
        currentX = 0;
        currentY = 0;

        // classes that you can choose generally
        foreach (System.Type type in classTypes)
        {
            // General classes use their parameterless constructor and need no race.
            PlayerClass aclass = (PlayerClass)type.GetConstructor(Type.EmptyTypes).Invoke(null);
            PrepOverlayToggleButton achoice = PrepOverlayToggleButton.CreateNew(PrepType.Class);

            achoice.raceClassType = aclass.GetType();
                
            buildingButton.AddChild(achoice);
            achoice.transform.localPosition = offset + new Vector3(currentX * xSpacing + xOffset - achoice.Width / 2, currentY * ySpacing + yOffset - achoice.Height / 2, 2);
            achoice.Visible = false;

            if (achoice.transform.localPosition.x < overlayXRange.x)
            {
                overlayXRange.x = achoice.transform.localPosition.x;
            }
            if (achoice.transform.localPosition.x + achoice.Width > overlayXRange.y)
            {
                overlayXRange.y = achoice.transform.localPosition.x + achoice.Width;
            }

            if (achoice.transform.localPosition.y < overlayYRange.x)
            {
                overlayYRange.x = achoice.transform.localPosition.y;
            }
            if (achoice.transform.localPosition.y + achoice.Height > overlayYRange.y)
            {
                overlayYRange.y = achoice.transform.localPosition.y + achoice.Height;
            }

            // The name and description are separated by a blank line, each preceded by its own
            // inline marker.
            achoice.ToolTip = "!#a#!" + aclass.Name + "\n\n!#w#!" + aclass.Description;
            classButtons.Add(achoice);
            KingdomManager.kingdom.ClassGroup.AddButton(achoice);

            // if class already chosen, toggle it
            if (type == InfoCarrier.GetInfoCarrier().ClassChoice)
            {
                achoice.ToggledOn = true;
            }
            achoice.AddEvent(MouseEventType.mouseRelease, typeof(CheckRaceClassRestrictionEvent));
            achoice.AddEvent(MouseEventType.mouseRelease, typeof(ClassChoiceEvent), type, aclass.Name);

            currentX++;
            if (currentX >= numberOfCols)
            {
                currentX = 0;
                currentY++;
            }
        }

        // The race-specific classes are centered by the number of raceClassTypes entries, again
        // capped at 3 columns.
        numberOfCols2 = Mathf.Min(raceClassTypes.Keys.Count, numberOfCols);
        numberOfRows = 1;

        // set up numbers for how many columns and rows
        xSpacing = 4.0f / 3.0f;
        xOffset = ((xSpacing * numberOfCols2) / -2) + (xSpacing / 2);

        ySpacing = 4.0f / 3.0f;
        yOffset = ((ySpacing * numberOfRows) / -2) + (ySpacing / 2);
            
        currentX = 0;
        currentY = 0;

        // classes that you can only get with particular races
        foreach (System.Type rtype in raceClassTypes.Keys)
        {
            // Each entry pairs a race (the key) with a class only that race can take. The button
            // shows the class but also joins RaceGroup and fires both choice events, so one press
            // picks race and class together.
            System.Type type = raceClassTypes[rtype];

            PlayerClass aclass = (PlayerClass)type.GetConstructor(Type.EmptyTypes).Invoke(null);
            PrepOverlayToggleButton achoice = PrepOverlayToggleButton.CreateNew(PrepType.Class);

            achoice.raceClassType = aclass.GetType();
                
            buildingButton.AddChild(achoice);
            achoice.transform.localPosition = offset + new Vector3(currentX * xSpacing + xOffset - achoice.Width / 2, currentY * ySpacing + yOffset - achoice.Height / 2, 2);
            achoice.Visible = false;

            if (achoice.transform.localPosition.x < overlayXRange.x)
            {
                overlayXRange.x = achoice.transform.localPosition.x;
            }
            if (achoice.transform.localPosition.x + achoice.Width > overlayXRange.y)
            {
                overlayXRange.y = achoice.transform.localPosition.x + achoice.Width;
            }

            if (achoice.transform.localPosition.y < overlayYRange.x)
            {
                overlayYRange.x = achoice.transform.localPosition.y;
            }
            if (achoice.transform.localPosition.y + achoice.Height > overlayYRange.y)
            {
                overlayYRange.y = achoice.transform.localPosition.y + achoice.Height;
            }

            achoice.ToolTip = "!#a#!" + aclass.Name + "\n\n!#w#!" + aclass.Description;
            classButtons.Add(achoice);
            KingdomManager.kingdom.ClassGroup.AddButton(achoice);

            KingdomManager.kingdom.RaceGroup.AddButton(achoice);

            // if race already chose, toggle it
            if (rtype == InfoCarrier.GetInfoCarrier().RaceChoice)
            {
                // Toggled on when the key race is the current RaceChoice; the class choice is not
                // checked here.
                achoice.ToggledOn = true;
            }
            // Unlike the two loops above, no CheckRaceClassRestrictionEvent is added, and the
            // RaceChoiceEvent receives the class name as its name argument.
            achoice.AddEvent(MouseEventType.mouseRelease, typeof(ClassChoiceEvent), raceClassTypes[rtype], aclass.Name);
            achoice.AddEvent(MouseEventType.mouseRelease, typeof(RaceChoiceEvent), rtype, aclass.Name);

            currentX++;
            if (currentX >= numberOfCols)
            {
                currentX = 0;
                currentY++;
            }
        }
        
        if (raceClassGrouping != null)
        {
            // The old backdrop is destroyed even when no new one will be made because no buttons
            // were placed.
            raceClassGrouping.Destroy();
        }

        if (overlayXRange.y - overlayXRange.x > 0)
        {
            float paddingX = 0.2f;
            float paddingY = 0.2f;
            // The backdrop spans the buttons' bounding box plus 0.2 in each axis and starts 0.1
            // before the minimum corner, at z -1. It stays hidden until the RaceClassChoice state
            // shows it.
            raceClassGrouping = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/basePanel_cutout", new Vector4(0, 0, 32, 32), overlayXRange.y - overlayXRange.x + paddingX, overlayYRange.y - overlayYRange.x + paddingY, 3, 3, false);
            buildingButton.AddChild(raceClassGrouping);
            raceClassGrouping.transform.localPosition = new Vector3(overlayXRange.x - paddingX / 2, overlayYRange.x - paddingY / 2, -1);
            raceClassGrouping.Visible = false;
        }
    }

    /// <summary>
    /// Setup the preparation overlay button options for this building's overlay
    /// </summary>
    public virtual void SetupPrepOverlayButtons()
    {
        // first destroy the buttons, if they exist
        if (prepButtons != null)
        {
            foreach (PrepOverlayToggleButton button in prepButtons)
            {
                // The old buttons leave the old per-building group before that group is replaced
                // below.
                buildingButton.RemoveChild(button);
                prepButtonsGroup.RemoveButton(button);
                button.Destroy();
            }
        }

        // a reset
        prepButtons = new List<PrepOverlayToggleButton>();
        prepButtonsGroup = new ToggleButtonGroup();

        // work out the number of prep buttons we'll need
        // get count of actual prep slots - used for spacing later
        int numPrepSlots = 0;
        // Counts the slots that get a button: any type other than EmptySlot or the plain
        // BuildingSlot, minus LockerSlot and BackpackSlot entries holding no item. The placement
        // loop repeats the same test, so this count matches the number of buttons made.
        foreach (BuildingSlot sl in Slots)
        {
            if (sl.GetType() != typeof(EmptySlot) && sl.GetType() != typeof(BuildingSlot))
            {
                numPrepSlots++;
                if (sl.GetType() == typeof(LockerSlot) || sl.GetType() == typeof(BackpackSlot))
                {
                    if (sl.Item == null)
                    {
                        numPrepSlots--;
                    }
                }
            }
        }

        // setup numbers for how many columns and rows
        int numberOfCols = 3;
        // For example, 5 prep slots give 3 columns and ceil(5 / 3) = 2 rows, and 2 slots give 2
        // columns and 1 row.
        int numberOfCols2 = Mathf.Min(numPrepSlots, numberOfCols);

        // special case for 4 buttons - have them all in a square
        if (numPrepSlots == 4)
        {
            // With exactly 4 slots the wrap width also drops to 2, giving a 2 by 2 grid instead of
            // 3 plus 1.
            numberOfCols2 = 2;
            numberOfCols = 2;
        }

        int numberOfRows = Mathf.CeilToInt(numPrepSlots / (float)numberOfCols);

        // work out direction of center from building to overlay
        Vector3 offset = overlayCenterPoint - buildingButton.transform.localPosition;
        offset.y += 20;

        offset += overlayOffset_preps;

        // center point is 0,0 fallback position
        if (overlayCenterPoint.x == 0 && overlayCenterPoint.y == 0)
        {
            // As in the race/class overlay, this fallback drops the +20 lift and
            // overlayOffset_preps.
            offset = new Vector3(buildingButton.Width / 2, buildingButton.Height / 2);
        }

        // work out offset for the buttons itself so the group will be centralised under the building's center
        float xSpacing = 4.0f / 3.0f;
        float xOffset = ((xSpacing * numberOfCols2) / -2) + (xSpacing / 2);

        float ySpacing = 2f; // height of button plus a little bit
        // Rows are 2 apart: for 2 rows, yOffset = -(2 × 2) / 2 + 1 = -1, giving row centers -1 and
        // 1.
        float yOffset = ((ySpacing * numberOfRows) / -2) + (ySpacing / 2);

        int currentX = 0;
        int currentY = 0;

        // Same min/max sentinel scheme as the race/class bounding box.
        Vector2 groupingX = new Vector2(100, -100);
        Vector2 groupingY = new Vector2(100, -100);

        foreach (BuildingSlot btype in Slots)
        {
            bool doIt = false;

            // check if we actually need to make the button
            if (btype.GetType() != typeof(EmptySlot) && btype.GetType() != typeof(BuildingSlot))
            {
                doIt = true;
                if (btype.GetType() == typeof(LockerSlot) || btype.GetType() == typeof(BackpackSlot))
                {
                    if (btype.Item == null)
                    {
                        doIt = false;
                    }
                }
            }

            if (doIt)
            {
                PrepOverlayToggleButton achoice = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
                buildingButton.AddChild(achoice);
                // Created at z 12; SetStateOverlay later moves prep buttons to 2 or -0.4.
                achoice.transform.localPosition = offset + new Vector3(currentX * xSpacing + xOffset - achoice.Width / 2, currentY * ySpacing + yOffset - achoice.Height / 2, 12);
                achoice.Visible = false;
                // Stays disabled until the Preparation state enables it.
                achoice.ButtonEnabled = false;
                // slotType and itemType let SetStateOverlay match this button back to its slot and
                // to CurrentPrep.
                achoice.slotType = btype.GetType();
                if (btype.Item != null)
                {
                    achoice.itemType = btype.Item.GetType();
                }
                prepButtons.Add(achoice);
                prepButtonsGroup.AddButton(achoice);

                // grouping sizes
                if (achoice.transform.localPosition.x < groupingX.x)
                {
                    groupingX.x = achoice.transform.localPosition.x;
                }

                if (achoice.transform.localPosition.x + achoice.Width > groupingX.y)
                {
                    groupingX.y = achoice.transform.localPosition.x + achoice.Width;
                }

                // The bottom edge is extended by an extra 0.6 below each button, so the prep
                // backdrop reaches lower than the buttons themselves.
                if (achoice.transform.localPosition.y - 0.6f < groupingY.x)
                {
                    groupingY.x = achoice.transform.localPosition.y - 0.6f;
                }

                if (achoice.transform.localPosition.y + achoice.Height > groupingY.y)
                {
                    groupingY.y = achoice.transform.localPosition.y + achoice.Height;
                }

                // increment/decrement counters
                currentX++;
                if (currentX >= numberOfCols)
                {
                    currentX = 0;
                    currentY++;
                }

                // A non-empty sprite path takes priority over a sprite number. With an empty path
                // and a number of -1 or lower, no new icon is assigned.
                if (achoice.OverlayIcon != null)
                {
                    achoice.OverlayIcon.Destroy();
                }

                // if slot has its own sprite thats not an item
                if (btype.GetSpritePath().Length > 0)
                {
                    SpriteBase newSprite = SpriteLoader.GetSpriteLoader().CreateSprite(btype.GetSpritePath(), 30, 30, 1, 1);
                    achoice.OverlayIcon = newSprite;
                }
                else if(btype.GetSpriteNumber() > -1)
                {
                    SpriteBase anIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(btype.GetSpriteNumber(), 1.0f, 1.0f, btype.GetHueShift());
                    achoice.OverlayIcon = anIcon;
                }

                if (btype.faded)
                {
                    // Faded slots only look disabled; whether they are enabled is decided later by
                    // SetStateOverlay.
                    achoice.LookDisabled();
                }
                
                // tooltip
                if (btype.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold)
                {
                    achoice.ToolTip = btype.ListText + "\n" + "!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + btype.Cost.ToString() + "\n!#m#!" + btype.ToolTip;
                }
                else
                {
                    achoice.ToolTip = btype.ListText + "\n" + "!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + btype.Cost.ToString() + "\n!#m#!" + btype.ToolTip;
                }

                // triggers for button - trigger a build event so players will know to build what they're buying (or that it's already there if bought)
                if (btype.Item != null)
                {
                    // For slots holding an item, the tooltip is replaced: the slot's own ToolTip
                    // is dropped, !#y#! is used whatever the gold, and hovering shows the item
                    // info panel.
                    achoice.ToolTip = btype.ListText + "\n" + "!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + btype.Cost.ToString();
                    achoice.AddEvent(MouseEventType.mouseOver, typeof(UIShowItemInfoPanelEvent), btype.Item);
                    achoice.AddEvent(MouseEventType.mouseOut, typeof(UIHideItemInfoPanelEvent));
                }
                // Every prep button queues ClickSlotEvent with its slot and this building on
                // release.
                achoice.AddEvent(MouseEventType.mouseRelease, typeof(ClickSlotEvent), btype, this);
            }
        }

        if (prepGrouping != null)
        {
            prepGrouping.Destroy();
        }

        if (groupingX.y - groupingX.x > 0)
        {
            float paddingX = 0.2f;
            float paddingY = 0.2f;
            // Sized and placed like the race/class backdrop: the bounding box plus 0.2 padding, at
            // z -1, hidden until the Preparation state.
            prepGrouping = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/basePanel_cutout", new Vector4(0, 0, 32, 32), groupingX.y - groupingX.x + paddingX, groupingY.y - groupingY.x + paddingY, 3, 3, false);
            buildingButton.AddChild(prepGrouping);
            prepGrouping.transform.localPosition = new Vector3(groupingX.x - paddingX / 2, groupingY.x - paddingY / 2, -1);
            prepGrouping.Visible = false;
        }
    }
    /// <summary>
    /// Setup this buildings' slots
    /// </summary>
    protected virtual void SetupSlots()
    {
        // if there are any upgrade slots going convert them and remove them
        while (InfoCarrier.GetInfoCarrier().UpgradeSlots.Count > 0)
        {
            // Drains InfoCarrier's UpgradeSlots front to back, queuing a LoadSlotEvent under this
            // building's runtime type name for each. Because Upgrade stores a building's own Slots
            // list there, the slots of an upgraded building are queued for whichever building runs
            // this next. An empty list does nothing.
            EventManager.AddEvent(new LoadSlotEvent(GetType().ToString(), InfoCarrier.GetInfoCarrier().UpgradeSlots[0]));
            // Removing index 0 each pass keeps the loop condition moving toward an empty list.
            InfoCarrier.GetInfoCarrier().UpgradeSlots.RemoveAt(0);
        }
    }

    protected void SetupNotifications()
    {
        // The interest indicator is two sprites from the same panel sheet, each under its own
        // looping IntrestJiggle animation; the second is nudged 1/6 right and down.
        interestIndicator = DDGameObject.CreateNew(0, 0);
        buildingButton.AddChild(interestIndicator);

        AnimTransform anim = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
        interestIndicator.AddChild(anim);
        anim.transform.localPosition = new Vector3(0.0f, 0.0f, 0);
            
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(203.0f, 399.0f, 271.0f, 467.0f), 1.133333333f, 1.133333333f);
        anim.AddChild(sprite);
        sprite.transform.localPosition = new Vector3(-0.5f, -0.6666666667f, 0.0f);

        AnimTransform anim2 = AnimTransform.CreateNew("AnimationClips/IntrestJiggle", true, false, true);
        interestIndicator.AddChild(anim2);
        anim2.transform.localPosition = new Vector3(1.0f/6.0f, -1.0f/6.0f, 0);

        SpriteBase sprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(273.0f, 399.0f, 341.0f, 467.0f), 1.133333333f, 1.133333333f);
        anim2.AddChild(sprite2);
        sprite2.transform.localPosition = new Vector3(-0.5f, -0.6666666667f, 0.01f);

        // set position
        Vector3 offset = overlayCenterPoint - buildingButton.transform.localPosition;
        offset.y += 20;
        // The interest indicator sits left of the shared anchor by half its sprite's width; the
        // upgrade indicator is later placed right of it by half its own sprite's width, so the two
        // flank the anchor.
        interestIndicator.transform.localPosition = new Vector3(offset.x - sprite.Width / 2, offset.y, -0.3f);

        // The first argument to Play is the indicator's world x divided by 8, so buildings at
        // different x get different values. It is computed after positioning so it uses the final
        // world position.
        float pixel = interestIndicator.transform.position.x / 8;

        anim.Play(pixel, true);
        anim2.Play(pixel, true);

        // upgrade indicator
        upgradeIndicator = DDGameObject.CreateNew(0, 0);
        buildingButton.AddChild(upgradeIndicator);

        AnimTransform anim3 = AnimTransform.CreateNew("AnimationClips/UpgradeBounce", true, false, true);
        upgradeIndicator.AddChild(anim3);
        anim3.transform.localPosition = new Vector3(0.0f, 0.0f, 0);

        SpriteBase sprite3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(344.0f, 399.0f, 412.0f, 467.0f), 1.133333333f, 1.133333333f);
        anim3.AddChild(sprite3);
        sprite3.transform.localPosition = new Vector3(-0.5f, -0.6666666667f, 0.0f);

        AnimTransform anim4 = AnimTransform.CreateNew("AnimationClips/UpgradeBounceShadow", true, false, true);
        upgradeIndicator.AddChild(anim4);
        anim4.transform.localPosition = new Vector3(0.0f, 0.0f, 0);

        SpriteBase sprite4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(415, 399, 483f, 467f), 1.133333333f, 1.133333333f);
        anim4.AddChild(sprite4);
        sprite4.transform.localPosition = new Vector3(-0.3333333333f, -0.8333333333f, 0.01f);

        upgradeIndicator.transform.localPosition = new Vector3(offset.x + sprite3.Width / 2, offset.y, -0.3f);

        pixel = upgradeIndicator.transform.position.x / 8;

        anim3.Play(pixel, true);
        anim4.Play(pixel, true);

        // Both indicators start hidden; only the Building state in SetStateOverlay can show them.
        interestIndicator.Visible = false;
        upgradeIndicator.Visible = false;
    }

    protected virtual void SetupCodexEntries()
    {
        // Queues one codex entry per general class type and race type, keyed by the type's full
        // name string; classes in raceClassTypes get no entry here.
        foreach (System.Type t in classTypes)
        {
            EventManager.AddEvent(new CodexAddClassEntryEvent(t.ToString()));
        }

        foreach (System.Type t in raceTypes)
        {
            EventManager.AddEvent(new CodexAddRaceEntryEvent(t.ToString()));
        }
    }
    #endregion
    #region Building Functions
    public virtual void AddShopPool()
    {

    }

    /// <summary>
    /// Creates the building panel overlay.
    /// </summary>
    protected virtual void CreateBuildingPanel()
    {
        // Overrides may leave buildingPanel null, and ShowBuildingPanel handles that.
        buildingPanel = BuildingBasePanel_new.CreateNew(this);
    }

    /// <summary>
    /// Shows the building panel overlay and tortures little kittens (no not really).
    /// </summary>
    public virtual void ShowBuildingPanel()
    {
        // The panel is rebuilt on every call: an existing one is destroyed first, then a fresh one
        // is created, shown and refreshed, so it reflects the current state.
        if (buildingPanel == null)
        {
            CreateBuildingPanel();
            if (buildingPanel != null)
            {
                buildingPanel.Visible = true;

                buildingPanel.RefreshPanel();
            }
            
        }
        else
        {
            buildingPanel.Destroy();
            CreateBuildingPanel();
            if (buildingPanel != null)
            {
                buildingPanel.Visible = true;

                buildingPanel.RefreshPanel();
            }
        }

    }

    public virtual void HideBuildingPanel()
    {
        // Only queues the hide event; buildingPanel itself is not touched here.
        EventManager.AddEvent(new UIHideBuildingPanelEvent());
    }

    public virtual void ShowHelpPanel()
    {

    }

    public virtual void Upgrade()
    {
        // Hands over a reference to this building's own Slots list, not a copy, so the next
        // building's SetupSlots drains this very list. The demolish event names this building's
        // type.
        InfoCarrier.GetInfoCarrier().UpgradeSlots = Slots;
        EventManager.AddEvent(new BuildingDemolishEvent(this.GetType()));
        if (!InfoCarrier.GetInfoCarrier().IsLoading)
        {
            // Outside loading, the next SetupBuilding opens its panel automatically.
            KingdomManager.kingdom.OpenNextBuilding = true;
        }
    }
    
    public virtual void Demolish()
    {
        // Set first so SetStateOverlay returns early for this building from now on.
        demolished = true;
        if (buildingButton != null)
        {
            buildingButton.Destroy();
        }
        if (buildingPanel != null)
        {
            buildingPanel.Destroy();
            // The hide event is queued only when a panel existed.
            EventManager.AddEvent(new UIHideBuildingPanelEvent());
        }

        // The destroy animation still runs only under FireDestroyAnimation's guards.
        FireDestroyAnimation();
    }

    /// <summary>
    /// Show or Hide the Building in Overlay Mode
    /// </summary>
    public virtual void SetStateOverlay(KingdomState kingdomStates)
    {
        // Demolished buildings are skipped entirely.
        if (demolished)
        {
            return;
        }

        // Null when the button is not a LayerToggleButton; used only in the RaceClassChoice state.
        LayerToggleButton layerToggle = buildingButton as LayerToggleButton;
        // Stays false except in the Building state, so the building button ends up disabled in
        // every other state.
        bool toggleButtonEnabled = false;

        // Class Race Selection
        if (raceButtons != null)
        {
            foreach (PrepOverlayToggleButton tb in raceButtons)
            {
                // Every state starts from a reset: race and class buttons are untoggled, hidden,
                // disabled and moved to z 2.
                tb.ToggledOn = false;
                tb.Visible = false;
                tb.ButtonEnabled = false;
                tb.transform.localPosition = new Vector3(tb.transform.localPosition.x, tb.transform.localPosition.y, 2.0f);
            }
        }

        if (classButtons != null)
        {
            foreach (PrepOverlayToggleButton tb in classButtons)
            {
                tb.ToggledOn = false;
                tb.Visible = false;
                tb.ButtonEnabled = false;
                tb.transform.localPosition = new Vector3(tb.transform.localPosition.x, tb.transform.localPosition.y, 2.0f);
            }
        }

        if (raceClassGrouping != null)
        {
            raceClassGrouping.Visible = false;
        }
        // Class Race Selection

        //Equipment
        if (prepButtons != null)
        {
            foreach (PrepOverlayToggleButton tb in prepButtons)
            {
                // Prep buttons are untoggled, disabled and moved to z 2, but their Visible flag is
                // not changed by the reset.
                tb.ToggledOn = false;
                tb.ButtonEnabled = false;
                tb.transform.localPosition = new Vector3(tb.transform.localPosition.x, tb.transform.localPosition.y, 2.0f);
            }
        }

        if (prepGrouping != null)
        {
            prepGrouping.Visible = false;
        }
        // end equpment

        upgradeIndicator.Visible = false;
        // Both indicators are hidden here and re-shown only by the Building case.
        interestIndicator.Visible = false;

        //this is default to each object now
        switch (kingdomStates)
        {
            case KingdomState.Building:
                toggleButtonEnabled = true;

                buildingButton.Visible = true;

                // Interest shows if any loot item not from the locker carries every bit of
                // SalesItemTypes and the kingdom has gold of at least half its Value. For example,
                // a matching item worth 40 needs at least 20 gold. A SalesItemTypes of None never
                // matches.
                if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
                {
                    foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
                    {
                        if (SalesItemTypes != InventoryItemType.None && (item.ItemType & SalesItemTypes) == SalesItemTypes)
                        {
                            if (!item.FromLocker && KingdomManager.kingdom.Gold >= item.Value / 2)
                            {
                                interestIndicator.Visible = true;
                            }
                        }
                    }
                }


                // The upgrade indicator needs CanUpgrade and gold of at least upgradeCost.
                if (CanUpgrade && KingdomManager.kingdom.Gold >= upgradeCost)
                {
                    upgradeIndicator.Visible = true;
                }

                break;

            case KingdomState.RaceClassChoice:

                // When the kingdom collates race/class selection, this building shows none of its
                // own overlay and its button stays disabled.
                if (KingdomManager.kingdom.RaceClassSelectionCollated)
                {
                    //this is a change to collating in the kingdomManager
                    break;
                }

                //hide the layer buttons while we do the Class & Race detail
                if (layerToggle != null)
                {
                    layerToggle.ShowDisabled = false;
                }

                if (raceClassGrouping != null)
                {
                    raceClassGrouping.Visible = true;
                }

                // Class Race Selection
                if (raceButtons != null)
                {
                    foreach (PrepOverlayToggleButton tb in raceButtons)
                    {
                        tb.Visible = true;
                        // A quest with a non-empty raceList acts as an allow list, disabling races
                        // not in it; an empty list or no quest leaves every race enabled.
                        tb.ButtonEnabled = true;
                        // if race is banned disable
                        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null
                            && InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Count > 0
                            && !InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Contains(tb.raceClassType))
                        {
                            tb.ButtonEnabled = false;
                        }

                        // if race already chosen - toggle it and fake a mouseover
                        if (InfoCarrier.GetInfoCarrier().RaceChoice == tb.raceClassType)
                        {
                            tb.ToggledOn = true;

                            tb.MouseOut();
                        }

                        // Shown buttons move from the hidden depth of 2 to -0.4.
                        tb.transform.localPosition = new Vector3(tb.transform.localPosition.x, tb.transform.localPosition.y, -0.4f);
                    }
                }
                if (classButtons != null)
                {
                    foreach (PrepOverlayToggleButton tb in classButtons)
                    {
                        //need to determine valid races in the current version places
                        PlayerRace race;
                        if (InfoCarrier.GetInfoCarrier().RaceChoice != null && !KingdomManager.kingdom.RestrictedRaceClassList.Contains(InfoCarrier.GetInfoCarrier().RaceChoice))
                        {
                            race = (PlayerRace)InfoCarrier.GetInfoCarrier().RaceChoice.GetConstructor(new Type[] { typeof(bool) }).Invoke(new object[] { false });
                        }
                        else
                        {
                            race = new RaceHuman(false);
                        }

                        // The class is rebuilt through InstanceBuilder on each entry to this
                        // state, so its icon is reset from its SpriteNumber every time.
                        PlayerClass aclass = (PlayerClass)InstanceBuilder.Build(tb.raceClassType);

                        tb.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(aclass.SpriteNumber, 1.0f, 1.0f);
                        tb.Visible = true;
                        tb.ButtonEnabled = true;
                        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                        {
                            // Ignore pop if in a dungeon
                            if (InfoCarrier.GetInfoCarrier().Dungeon != null)
                            {
                                // Inside a dungeon, the viable classes come from the quest manager
                                // for the quest and dungeon; outside one, they come from the
                                // quest's own classList. In both cases an empty list enables every
                                // class and a non-empty one disables classes it lacks.
                                List<Type> classListToUse = KingdomManager.questManager.GetViableClasses(InfoCarrier.GetInfoCarrier().ActiveQuest, InfoCarrier.GetInfoCarrier().Dungeon);
                                if (classListToUse.Count > 0 && !classListToUse.Contains(tb.raceClassType))
                                {
                                    tb.ButtonEnabled = false;
                                }
                            }
                            else
                            {
                                if (InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Count > 0 && !InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Contains(tb.raceClassType))
                                {
                                    tb.ButtonEnabled = false;
                                }
                            }

                            // Ignore pop for Goat Man
                            if (tb.raceClassType == typeof(ClassGoatMan))
                            {
                                // ClassGoatMan is disabled whenever a quest is active, whatever
                                // the lists say.
                                tb.ButtonEnabled = false;
                            }
                        }

                        // if class already chosen - toggle it and fake a mouseover
                        if (InfoCarrier.GetInfoCarrier().ClassChoice == tb.raceClassType)
                        {
                            tb.ToggledOn = true;

                            tb.MouseOut();
                        }

                        tb.transform.localPosition = new Vector3(tb.transform.localPosition.x, tb.transform.localPosition.y, -0.4f);
                    }
                }
                // End Class Race Selection
                break;

            case KingdomState.Preparation:
                bool enable = true;

                List<System.Type> bannedPrep = new List<System.Type>();

                if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                {
                    // prepListBan decides how prepList is read. True enables every button except
                    // the listed slot types, and false disables every button except the listed
                    // ones. With no quest, enable stays true and the list is empty, so all are
                    // enabled.
                    enable = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
                    bannedPrep = new List<System.Type>(InfoCarrier.GetInfoCarrier().ActiveQuest.prepList);                    
                }
                //add the prep slots and alldat

                if (prepGrouping != null)
                {
                    prepGrouping.Visible = true;
                }

                foreach (PrepOverlayToggleButton tb in prepButtons)
                {
                    bool adviseCheck = false;
                    // Checked once per prep button. If the tutorial quest is neither complete nor
                    // current and this is not a PotionBuilding, a QuestAddEvent for it is queued.
                    foreach (System.Type t in KingdomManager.questManager.CompleteQuests)
                    {
                        if (t == typeof(AdvisorTutExplainPreparationQuest_2))
                        {
                            adviseCheck = true;
                        }
                    }

                    foreach (QuestBase q in KingdomManager.questManager.CurrentQuests)
                    {
                        if (q.GetType() == typeof(AdvisorTutExplainPreparationQuest_2))
                        {
                            adviseCheck = true;
                        }
                    }

                    if (!adviseCheck && GetType() != typeof(PotionBuilding))
                    {
                        EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutExplainPreparationQuest_2)));
                    }

                    tb.ButtonEnabled = enable;

                    if (enable && bannedPrep.Contains(tb.slotType))
                    {
                        tb.ButtonEnabled = false;
                    }

                    if (!enable && bannedPrep.Contains(tb.slotType))
                    {
                        tb.ButtonEnabled = true;
                    }

                    tb.Visible = true;
                    tb.transform.localPosition = new Vector3(tb.transform.localPosition.x, tb.transform.localPosition.y, -0.4f);
                    tb.ToggledOn = false;

                    // build highlights
                    if (currentPrep != null && tb.slotType == currentPrep.GetType())
                    {
                        // Several locker or backpack buttons can share one slot type, so for those
                        // types the item type of CurrentPrep must also match before the button
                        // stays toggled on.
                        tb.ToggledOn = true;
                        if (tb.slotType == typeof(LockerSlot) || tb.slotType == typeof(BackpackSlot))
                        {
                            if (currentPrep.Item.GetType() != tb.itemType)
                            {
                                tb.ToggledOn = false;
                            }
                        }
                    }

                    if (tb.slotType == typeof(LockerSlot_reclaim))
                    {
                        // LockerSlot_reclaim buttons always get the disabled look here, whatever
                        // their enabled state.
                        tb.LookDisabled();
                    }

                    // Finds this button's slot: the first slot of the same type whose item type
                    // matches itemType, or else the last slot of that type. Its Cost is copied
                    // onto the button.
                    BuildingSlot bSlot = null;
                    foreach (BuildingSlot slot in Slots)
                    {
                        if (slot.GetType() == tb.slotType)
                        {
                            bSlot = slot;

                            if (slot.Item != null)
                            {
                                if (slot.Item.GetType() == tb.itemType)
                                {
                                    bSlot = slot;
                                    break;
                                }
                            }
                        }
                    }

                    tb.Cost = bSlot.Cost;

                    tb.MouseOut();
                }
                break;

        }

        // After any state, the building button gets the disabled look, is enabled only in the
        // Building state and is refreshed with MouseOut. An open panel is then refreshed to match.
        buildingButton.LookDisabled();
        buildingButton.ButtonEnabled = toggleButtonEnabled;
        buildingButton.MouseOut();

        if (buildingPanel != null)
        {
            buildingPanel.RefreshPanel();
        }
    }
    #endregion
}
