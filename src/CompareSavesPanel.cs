/*
 * Shows a local save and an online save side by side so the player can pick one, but only when the
 * two look different. CreateNew stores both saves, builds the panel hidden and off screen, then
 * runs RefreshPanel. RefreshPanel reads the gold and the last building, visible quest and item
 * recorded in each save's KingdomBuilderList. When all four shown values match, it queues a local
 * save and a close without ever showing the panel; otherwise it moves the panel into view and
 * registers it as a popup. A PriorityPanelHandler is registered in PopulatePanel and removed in
 * Destroy.
 */
using System;
using UnityEngine;

public class CompareSavesPanel : InfoPanelBase
{
    public TextMeshBase headerText;
    public TextMeshBase currentSaveText;
    public TextMeshBase onlineSaveText;
    public PaperTextButton useCurrentButton;
    public PaperTextButton loadOnlineButton;
    public SaveData currentSave;
    public SaveData onlineSave;
    public PriorityPanelHandler handler;

    public CompareSavesPanel()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // RemoveOn is Never rather than a category such as MouseGridEvent, which other code clears
        // through PanelStack.RemovePanels.
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public static CompareSavesPanel CreateNew(SaveData _currentSave, SaveData _onlineSave)
    {
        GameObject _gameObject = new GameObject();
        CompareSavesPanel compareSavesPanel = (CompareSavesPanel)_gameObject.AddComponent(typeof(CompareSavesPanel));
        compareSavesPanel.currentSave = _currentSave;
        compareSavesPanel.onlineSave = _onlineSave;
        // Both saves must be assigned before this call, because the button events copy the profile
        // names, the online order stamp and the online SaveData object at this point.
        compareSavesPanel.PopulatePanel();
        // Hidden until RefreshPanel decides the saves differ; the y of -100 set in PopulatePanel
        // also keeps it off screen until then.
        compareSavesPanel.Visible = false;
        compareSavesPanel.RefreshPanel();

        return compareSavesPanel;
    }

    protected override void PopulatePanel()
    {
        // An 18 by 12 paper background; the header is centred on the panel width, so a width of 18
        // puts the 16-wide header at x = 1.
        SpriteBase _sprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(18f, 12f, 0);
        this.SetBackground(_sprite);
        base.transform.position = new Vector3(1f, -100f, base.transform.position.z);
        this.headerText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(this.headerText);
        this.headerText.Width = 16f;
        this.headerText.Text = this.textManager.GetText("System_CompareSaves_Header");
        this.headerText.transform.localPosition = new Vector3(this.Width / 2f - this.headerText.Width / 2f, this.Height - 0.2f, -1f);
        this.currentSaveText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(this.currentSaveText);
        // Both columns start 0.5 below the header's bottom edge, at x = 0.4 and x = 9.4, each 7.6
        // wide, which leaves a gap from 8.0 to 9.4.
        this.currentSaveText.transform.localPosition = new Vector3(0.4f, this.headerText.transform.localPosition.y - this.headerText.Height - 0.5f, -1f);
        this.currentSaveText.Width  = 7.6f;
        // Placeholder text; RefreshPanel overwrites both columns with the formatted details.
        this.currentSaveText.Text = this.textManager.GetText("System_CompareSaves_Local_Verbose");
        this.onlineSaveText = TextMeshBase.CreateNew("fonts/Arial 24");
        this.AddChild(this.onlineSaveText);
        this.onlineSaveText.transform.localPosition = new Vector3(9.4f, this.headerText.transform.localPosition.y - this.headerText.Height - 0.5f, -1f);
        this.onlineSaveText.Width = 7.6f;
        this.onlineSaveText.Text = this.textManager.GetText("System_CompareSaves_Online_Verbose");
        this.useCurrentButton = PaperTextButton.CreateNew(6f, 1f, this.textManager.GetText("System_CompareSaves_Local"), 0);
        this.AddChild(this.useCurrentButton);
        this.useCurrentButton.transform.localPosition = new Vector3(1.5f, 1f, -1f);
        // Keeping the local save passes the online order stamp plus 2, so a stamp of 10 becomes
        // 12, a value above the online one; the panel then closes. The automatic path in
        // RefreshPanel uses the same arguments.
        this.useCurrentButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomOutOfOrderEvent), new object[]
        {
            this.currentSave.profileName,
            this.onlineSave.orderStamp + 2
        });
        this.useCurrentButton.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), new object[]
        {
            this
        });
        this.loadOnlineButton = PaperTextButton.CreateNew(6f, 1f, this.textManager.GetText("System_CompareSaves_Online"), 0);
        this.AddChild(this.loadOnlineButton);
        this.loadOnlineButton.transform.localPosition = new Vector3(10.5f, 1f, -1f);
        // Loading the online save hands over the online SaveData object itself along with its
        // profile name.
        this.loadOnlineButton.AddEvent(MouseEventType.mouseClick, typeof(LoadAlternateSaveEvent), new object[]
        {
            this.onlineSave.profileName,
            this.onlineSave
        });
        this.loadOnlineButton.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), new object[]
        {
            this
        });
        // The handler stays registered for the panel's lifetime; Destroy re-queues the advisor
        // events it is holding.
        this.handler = new PriorityPanelHandler(this);
        EventManager.AddHandler(this.handler);
    }

    public override void Destroy()
    {
        base.Destroy();

        // The handler is null if PopulatePanel never ran.
        if (this.handler != null)
        {
            if (this.handler.pendingAdvisorEvents.Count > 0)
            {
                // Held advisor events are put back into EventManager before the handler is
                // removed, so they are not lost with the panel.
                foreach (GameEvent _event in this.handler.pendingAdvisorEvents)
                {
                    EventManager.AddEvent(_event);
                }
            }

            this.handler.pendingAdvisorEvents.Clear();
            EventManager.RemoveHandler(this.handler);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // Gold is read straight from each save; the other three values are display names, so the
        // later match test compares text rather than types.
        int currentGold = this.currentSave.KingdomGold;
        int onlineGold = this.onlineSave.KingdomGold;
        // An empty TypeWrapper means nothing was found; a null Type leaves the matching name at
        // the System_CompareSaves_None text.
        TypeWrapper currentBuildingType = new TypeWrapper();
        TypeWrapper onlineBuildingType = new TypeWrapper();
        TypeWrapper currentQuestType = new TypeWrapper();
        TypeWrapper onlineQuestType = new TypeWrapper();
        TypeWrapper currentItemType = new TypeWrapper();
        TypeWrapper onlineItemType = new TypeWrapper();
        string currentBuildingName = this.textManager.GetText("System_CompareSaves_None");
        string currentQuestName = this.textManager.GetText("System_CompareSaves_None");
        string currentItemName = this.textManager.GetText("System_CompareSaves_None");
        string onlineBuildingName = this.textManager.GetText("System_CompareSaves_None");
        string onlineQuestName = this.textManager.GetText("System_CompareSaves_None");
        string onlineItemName = this.textManager.GetText("System_CompareSaves_None");

        // Events are scanned in list order and each match overwrites the previous one, so the last
        // event of each kind wins; buildings A then B yields B. GetType() equality matches only
        // these exact classes, not subclasses.
        foreach (GameEvent currentEvent in this.currentSave.KingdomBuilderList)
        {
            if (currentEvent.GetType() == typeof(BuildingSpawnEvent))
            {
                currentBuildingType = ((BuildingSpawnEvent)currentEvent).BuildingType;
            }

            if (currentEvent.GetType() == typeof(QuestCompleteEvent))
            {
                currentQuestType = ((QuestCompleteEvent)currentEvent).QuestType;
                QuestBase _quest = (QuestBase)InstanceBuilder.Build(currentQuestType.Type);
                // A hidden quest updates the type but not the name, so the shown name stays at the
                // last non-hidden completed quest, or None.
                if (_quest != null && !_quest.Hidden)
                {
                    currentQuestName = _quest.Name;
                }
            }

            if (currentEvent.GetType() == typeof(LockerAddEvent))
            {
                currentItemType = ((LockerAddEvent)currentEvent).NewItemType;
            }
        }

        // Same last-match-wins scan as above, for the online save.
        foreach (GameEvent onlineEvent in this.onlineSave.KingdomBuilderList)
        {
            if (onlineEvent.GetType() == typeof(BuildingSpawnEvent))
            {
                onlineBuildingType = ((BuildingSpawnEvent)onlineEvent).BuildingType;
            }

            if (onlineEvent.GetType() == typeof(QuestCompleteEvent))
            {
                onlineQuestType = ((QuestCompleteEvent)onlineEvent).QuestType;
                QuestBase _quest = (QuestBase)InstanceBuilder.Build(onlineQuestType.Type);
                if (_quest != null && !_quest.Hidden)
                {
                    onlineQuestName = _quest.Name;
                }
            }

            if (onlineEvent.GetType() == typeof(LockerAddEvent))
            {
                onlineItemType = ((LockerAddEvent)onlineEvent).NewItemType;
            }
        }
        // A building instance is created only to read its Name for the _Title text key, and it is
        // demolished straight after.
        if (currentBuildingType.Type != null)
        {
            BuildingBase _building = (BuildingBase)InstanceBuilder.Build(currentBuildingType.Type);
            currentBuildingName = this.textManager.GetText(_building.Name + "_Title");
            _building.Demolish();
        }
        if (onlineBuildingType.Type != null)
        {
            BuildingBase _building = (BuildingBase)InstanceBuilder.Build(onlineBuildingType.Type);
            onlineBuildingName = this.textManager.GetText(_building.Name + "_Title");
            _building.Demolish();
        }

        // Items are created the same way to read Name, with no demolish step.
        if (currentItemType.Type != null)
        {
            InventoryItem item = (InventoryItem)InstanceBuilder.Build(currentItemType.Type);
            currentItemName = item.Name;
        }
        if (onlineItemType.Type != null)
        {
            InventoryItem _item = (InventoryItem)InstanceBuilder.Build(onlineItemType.Type);
            onlineItemName = _item.Name;
        }

        // The details format takes five arguments in order: save label, gold, building, quest and
        // item.
        this.currentSaveText.Text = string.Format(this.textManager.GetText("System_CompareSaves_Details"), new object[]
        {
            this.textManager.GetText("System_CompareSaves_Local"),
            currentGold,
            currentBuildingName,
            currentQuestName,
            currentItemName
        });
        this.onlineSaveText.Text = string.Format(this.textManager.GetText("System_CompareSaves_Details"), new object[]
        {
            this.textManager.GetText("System_CompareSaves_Online"),
            onlineGold,
            onlineBuildingName,
            onlineQuestName,
            onlineItemName
        });

        // When all four values are equal, the local kingdom is saved with the online stamp plus 2,
        // as the keep-local button would do. The panel, still hidden, is then closed through the
        // end of the event queue.
        if (currentGold == onlineGold && currentItemName == onlineItemName && currentQuestName == onlineQuestName && currentBuildingName == onlineBuildingName)
        {
            EventManager.AddEventAtEndOfQueue(new SaveKingdomOutOfOrderEvent(this.currentSave.profileName, this.onlineSave.orderStamp + 2));
            EventManager.AddEventAtEndOfQueue(new UIClosePanelEvent(this));
        }
        else
        {
            this.Visible = true;
            // Moves the panel from the off-screen y of -100 to y 4 and lowers its z by 4.
            base.transform.position = new Vector3(1f, 4f, base.transform.position.z - 4f);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(this));
        }
    }

    /// <summary>
    /// Only restores visibility; layout and contents are left as they are.
    /// </summary>
    public void Refocus()
    {
        this.Visible = true;
    }
}
