/*
 * Shows up to three advisor tasks from InfoCarrier.ActiveAdvisorTasks in a side panel, each as a
 * bordered slot with title, progress count, gold reward and an animated progress bar.
 * PopulatePanel builds the header and paper background and sizes the per-slot arrays to 3, all
 * empty. RefreshPanel rebuilds a slot's widgets when its task changes, and storedTasks remembers
 * which task each slot last showed, so unchanged slots and slots whose bar is still animating are
 * left as they are.
 */
using UnityEngine;

public class KingdomSidePanel_AdvisorTasks : KingdomSidePanel_Base
{
    protected SpriteBase headerSprite;
    protected TextMeshBase headerText;

    protected TextMeshBase[] taskTitles;
    protected TextMeshBase[] taskAmounts;
    protected TextMeshBase[] taskGolds;
    protected SpriteBase[] taskGoldSprites;
    protected SpriteBase[] taskPanelSprites;
    protected AnimatedStatBarDisplay[] taskStats;
    protected bool alreadyAnimated;

    /// <summary>
    /// Compared with == against the active task on each refresh; null means the slot has not been
    /// built or last showed a task with a negative TargetNum.
    /// </summary>
    protected TaskBase[] storedTasks;

    public KingdomSidePanel_AdvisorTasks()
        : base()
    {
    }

    public static KingdomSidePanel_AdvisorTasks CreateNew(KingdomSideInfoPanel _parent)
    {
        GameObject g = new GameObject();
        KingdomSidePanel_AdvisorTasks panel = (KingdomSidePanel_AdvisorTasks)g.AddComponent(typeof(KingdomSidePanel_AdvisorTasks));
        panel.parent = _parent;
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51204, 20f/3f, 1.3f);
        AddChild(headerSprite);
        headerText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(headerText);
        headerText.DefaultColor = Color.black;
        headerText.Text = textManager.GetText("Task_Header");
        headerText.Width = 5f;

        SpriteBase panelSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 8f, 3);
        SetBackground(panelSprite);

        // The header sprite is centred horizontally and placed 1.6 below the top of the 8-high
        // paper background; the text's y is 7/30 below the sprite's top edge.
        headerSprite.transform.localPosition = new Vector3(Width / 2f - headerSprite.Width / 2f ,
            panelSprite.Height -1.6f, -0.1f);
        headerText.transform.localPosition = new Vector3(Width / 2f - headerText.Width / 2f,
            headerSprite.transform.localPosition.y + headerSprite.Height - 7f / 30f, -0.15f);


        // Every per-slot array holds exactly three entries, matching RefreshPanel's loops, which
        // also read ActiveAdvisorTasks at indexes 0 to 2.
        storedTasks = new TaskBase[3];

        taskStats = new AnimatedStatBarDisplay[3];
        taskTitles = new TextMeshBase[3];
        taskGolds = new TextMeshBase[3];
        taskGoldSprites = new SpriteBase[3];
        taskAmounts = new TextMeshBase[3];
        taskPanelSprites = new SpriteBase[3];

        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
        for (int i = 0; i < 3; i ++)
        {
            
        }
        base.PopulatePanel();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();

        for (int i = 0; i < 3; i++)
        {
            TaskBase activeTask = infoCarrier.ActiveAdvisorTasks[i];
            // A slot with no stored task is always built, without the animation event; a stored
            // slot is skipped if it holds the same task or its bar is animating, otherwise
            // AnimKingdomTaskEvent is queued at the slot's world corner, 2 lower per slot (y +
            // 4.45, + 2.45, + 0.45).
            if (storedTasks[i] != null)
            {
                if (storedTasks[i] == activeTask || taskStats[i].IsAnimating)
                {
                    continue;
                }
                Vector3 topCorner = new Vector3(base.transform.position.x + 0.5f, base.transform.position.y + 4.45f - 2 * i, base.transform.position.z - 0.5f);
                EventManager.AddEvent(new AnimKingdomTaskEvent(topCorner + new Vector3(0, 0, 0), 0.01f));
            }

            // The slot's old widgets are destroyed before new ones are made, so a rebuild never
            // stacks duplicates.
            if (taskTitles[i] != null){
                taskTitles[i].Destroy();
            }
            if (taskStats[i] != null){
                taskStats[i].Destroy();
            }
            if (taskGolds[i] != null){
                taskGolds[i].Destroy();
            }
            if (taskAmounts[i] != null){
                taskAmounts[i].Destroy();
            }
            if (taskGoldSprites[i] != null)
            {
                taskGoldSprites[i].Destroy();
            }
            if (taskPanelSprites[i] != null)
            {
                taskPanelSprites[i].Destroy();
            }

            // A negative TargetNum marks an empty slot. Header visibility is written by every slot
            // rebuilt in this pass, so the last rebuilt slot decides whether the header shows.
            if (activeTask.TargetNum < 0)
            {
                headerText.Text = string.Empty;
                headerSprite.Visible = false;
                storedTasks[i] = null;
            }
            else
            {
                headerSprite.Visible = true;
                headerText.Text = textManager.GetText("Task_Header");

                taskPanelSprites[i] = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", 
                    new Vector4(202f, 2f, 230f, 54f), 26f / 4, 2.1f, 12, 12, 26, 26);
                AddChild(taskPanelSprites[i]);
                // Slot backgrounds sit at y = 4.05, 2.05 and 0.05 for slots 0 to 2, each 6.5 wide
                // and 2.1 high.
                taskPanelSprites[i].transform.localPosition = new Vector3(0.25f, 5.8f - 2f*i - 1.75f, -0.4f);

                Color goldColor = new Color(1f, 0.93333334f, 0.8666667f);

                taskTitles[i] = TextMeshBase.CreateNew("fonts/DDcalli_15");
                AddChild(taskTitles[i]);
                taskTitles[i].Text = activeTask.GetTaskString(false);
                taskTitles[i].DefaultColor = goldColor;
                taskTitles[i].transform.localPosition = new Vector3(taskPanelSprites[i].transform.localPosition.x + 0.3f,
                     taskPanelSprites[i].transform.localPosition.y + taskPanelSprites[i].Height - 25f / 100f, -0.5f);

                taskAmounts[i] = TextMeshBase.CreateNew("fonts/Arial 24");
                taskAmounts[i].Text = "(" + activeTask.CurrentNum.ToString() + "/" + activeTask.TargetNum.ToString() + ")";
                taskAmounts[i].DefaultColor = new Color(0.24f, 0.12f, 0.0f);
                AddChild(taskAmounts[i]);
                taskAmounts[i].transform.localPosition = new Vector3(taskTitles[i].transform.localPosition.x,
                    taskTitles[i].transform.localPosition.y - 0.6f, -0.5f);

                taskGoldSprites[i] = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 1f / 2f, 1f / 2f);
                AddChild(taskGoldSprites[i]);
                taskGolds[i] = TextMeshBase.CreateNew("fonts/Arial 24");
                taskGolds[i].Text = activeTask.CalcGoldReward().ToString();
                taskGolds[i].DefaultColor = new Color(0.24f, 0.12f, 0.0f);
                AddChild(taskGolds[i]);
                // The gold text starts 0.6 right of its icon, so icon x + 0.6 + text width equals
                // the slot sprite's width and the amount ends at that x.
                taskGoldSprites[i].transform.localPosition = new Vector3(taskPanelSprites[i].Width - 0.6f - taskGolds[i].Width,
                    taskTitles[i].transform.localPosition.y - 1f, -0.5f);
                taskGolds[i].transform.localPosition = new Vector3(taskGoldSprites[i].transform.localPosition.x + 0.6f,
                    taskTitles[i].transform.localPosition.y - 0.6f, -0.5f);

                // Targets below 1000 are scaled by 1000 before reaching the bar: target 5 with
                // OldNum 2 gives a bar of 5000 starting at 2000, moving to 4000 if CurrentNum is
                // 4; targets of 1000 or more pass through unchanged.
                int taskNumModifier = 1;
                if (InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[i].TargetNum < 1000)
                {
                    taskNumModifier = 1000;
                }
                Color barColor = new Color((103f/255f), (49f/255f), 0f);
                Color gainColor = new Color(102f/255f, (185f/255f), (40f/255f));
                taskStats[i] = AnimatedStatBarDisplay.CreateNew(InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[i].TargetNum * taskNumModifier,
                    InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[i].OldNum * taskNumModifier, 
                    6f, 0.5f, barColor, Color.green, gainColor, false, false, false);
                AddChild(taskStats[i]);
                taskStats[i].transform.localPosition = new Vector3(0.5f, taskTitles[i].transform.localPosition.y - 1.6f, -0.5f);
                // The bar is built at OldNum; if CurrentNum is higher it is sent toward CurrentNum
                // with a UIRefreshPanelEvent for this panel, RefreshOldNum is called straight
                // after, and the IsAnimating check above keeps the slot from being rebuilt
                // mid-animation.
                taskStats[i].UpdateBar();
                if (activeTask.OldNum < activeTask.CurrentNum)
                {
                    taskStats[i].SetValueDestination(activeTask.CurrentNum * taskNumModifier, 1f, 1f, new UIRefreshPanelEvent(this));
                    activeTask.RefreshOldNum();
                }
                // Recording the task here is what lets the next refresh recognise an unchanged
                // slot and skip it.
                storedTasks[i] = activeTask;
            }
        }

        // NormalisePosition is applied to the header and to each slot's texts and gold icon, not
        // to the slot backgrounds or bars.
        headerText.NormalisePosition();
        headerSprite.NormalisePosition();
        for (int i = 0; i < 3; i++)
        {
            if (taskTitles[i] != null)
            {
                taskTitles[i].NormalisePosition();
            }
            if (taskGolds[i] != null)
            {
                taskGolds[i].NormalisePosition();
            }
            if (taskGoldSprites[i] != null)
            {
                taskGoldSprites[i].NormalisePosition();
            }
            if (taskAmounts[i] != null)
            {
                taskAmounts[i].NormalisePosition();
            }
        }
    }
}
