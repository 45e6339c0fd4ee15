/*
 * Shows one dungeon building as three stacked child panels: header, quests and details.
 * SetDungeonInfo records the dungeon and flags a rebuild only when it differs from the current
 * one. RefreshPanel then destroys the old panels, creates new ones below their slots with TargetY
 * 0, and calls OpenPanel from the bottom panel upward to assign target heights. OpenPanel lifts
 * the panels above the opened one and lowers the ones below it, so they keep set gaps.
 * GetDungeonQuests filters the quest manager's current quests for the quests panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a dungeon building as stacked header, quest and details panels; the panels are rebuilt only
/// when the shown dungeon changes.
/// </summary>
public class DungeonInfoPanel : InfoPanelBase
{
    /// <summary>
    /// SetDungeonInfo sets this when the dungeon changes, and RefreshPanel clears it after
    /// rebuilding.
    /// </summary>
    protected bool needsRefresh;
    protected DungeonBuildingBase dungeon;

    /// <summary>
    /// Stacking order is fixed by the rebuild: index 0 is the header, 1 the quests, and 2 the
    /// details.
    /// </summary>
    protected List<DungeonPanel_Base> panels;

    /// <summary>
    /// OpenPanel ignores a request for this index. It starts at 0, so the header is never opened,
    /// and the rebuild loop stops at index 1 anyway.
    /// </summary>
    protected int openPanelIndex;

    /// <summary>
    /// The opened panel's top is capped at maxHeight minus index times seperation; minHeight is the
    /// target for the last panel once opened; seperation is the minimum gap between successive
    /// panel tops.
    /// </summary>
    protected float maxHeight = 19.0f;
    protected float minHeight = 19.0f;
    protected float seperation = 2.0f;

    /******************************
     * Constructors
    ******************************/
    #region Constructor
    public DungeonInfoPanel()
    {

    }
    #endregion

    /******************************
     * GET/SET
    ******************************/
    #region Get/Set

    public DungeonBuildingBase Dungeon
    {
        get { return dungeon; }
    }

    #endregion Get/Set

    /******************************
     * Creation
    ******************************/
    #region Creation 

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // The panel is never removed automatically, so one instance is reused across dungeons.
        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// PopulatePanel runs before the first refresh; with no dungeon set yet, that refresh only
    /// walks an empty panel list.
    /// </summary>
    public static DungeonInfoPanel CreateNew()
    {
        GameObject obj = new GameObject();
        DungeonInfoPanel newDungeonInfo = (DungeonInfoPanel)obj.AddComponent(typeof(DungeonInfoPanel));

        newDungeonInfo.PopulatePanel();
        newDungeonInfo.RefreshPanel();

        return newDungeonInfo;
    }

    #endregion Creation

    /******************************
     * Setup
    ******************************/
    #region Setup

    protected override void PopulatePanel()
    {
        // Only the list and the width are set here; the panels themselves are built by
        // RefreshPanel once a dungeon is known.
        panels = new List<DungeonPanel_Base>();
        Width = 6.66666651f;
    }
    
    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // With no dungeon, or when the same dungeon is set again, the rebuild is skipped and only
        // the existing panels are refreshed below.
        if (dungeon != null && needsRefresh)
        {
            // The old panels are destroyed before the list is cleared, so none stays attached
            // after the rebuild.
            for (int i = 0; i < panels.Count; i++)
            {
                panels[i].Destroy();
            }

            panels.Clear();

            panels.Add(DungeonPanel_Header.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;

            panels.Add(DungeonPanel_Quests.CreateNew(this, GetDungeonQuests()));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;

            panels.Add(DungeonPanel_Details.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;

            // Lowered from 19 so that, once opened, the details panel rests 2.5 units up.
            minHeight = 2.5f;

            int count = 0;
            foreach (DungeonPanel_Base panel in panels)
            {
                // Each panel starts one full height below the origin, and its z steps by -0.4 per
                // panel to give each its own depth. TargetY is zeroed before OpenPanel assigns the
                // real targets.
                panel.transform.localPosition = new Vector3(-.33333334f, -panel.Height, -count * .4f);
                panel.TargetY = 0;
                count++;
            }

            // Opening from the last panel up to index 1 builds the stack from the bottom: details
            // goes to minHeight, quests sits on top of it, and the header is lifted by the upward
            // pass. This leaves openPanelIndex at 1.
            for (int i = panels.Count - 1; i >= 1; i--)
            {
                OpenPanel(panels[i]);
            }

            // The header jumps straight to its target height, while the other panels keep their
            // starting y here.
            panels[0].transform.localPosition = new Vector3(panels[0].transform.localPosition.x, panels[0].TargetY, panels[0].transform.localPosition.z);

            needsRefresh = false;
        }

        // This runs on every call, so a repeated SetDungeonInfo with the same dungeon still
        // refreshes every child.
        for (int i = 0; i < panels.Count; i++)
        {
            panels[i].RefreshPanel();
        }
    }

    /// <summary>
    /// The opened panel's TargetY rests on the panel below it, or at minHeight if it is last.
    /// Panels above are raised until each top is at least seperation above the next top. The panel
    /// just below is lowered so its top meets the opened panel's bottom, and further panels are
    /// lowered so each top stays seperation below the previous top.
    /// </summary>
    public virtual void OpenPanel(DungeonPanel_Base _panel)
    {
        // Unknown panels and the panel that is already open are ignored, so a second call with the
        // same panel does nothing.
        if (panels.Contains(_panel) && panels.IndexOf(_panel) != openPanelIndex)
        {
            int index = panels.IndexOf(_panel);
            openPanelIndex = index;

            if (index == panels.Count - 1)
            {
                panels[index].TargetY = minHeight;
            }
            else
            {
                panels[index].TargetY = panels[index + 1].TargetY + panels[index + 1].Height;
            }

            // Example: with maxHeight 19, seperation 2 and a 6-high panel at index 1, TargetY is
            // at most 19 - 6 - 2 = 11, so its top stays at 17 or lower.
            if (panels[index].TargetY > maxHeight - panels[index].Height - index * seperation)
            {
                panels[index].TargetY = maxHeight - panels[index].Height - index * seperation;
            }

            if (index != 0)
            {
                for (int i = index - 1; i >= 0; i--)
                {
                    // Example from the rebuild with heights 2, 6 and 5: opening the details at 2.5
                    // lifts the quests to 2.5 + 5 - 6 + 2 = 3.5 and the header to 9.5. Opening the
                    // quests at 7.5 then lifts the header to 13.5.
                    if (panels[i].TargetY + panels[i].Height < panels[i + 1].TargetY + panels[i + 1].Height + seperation)
                    {
                        panels[i].TargetY = panels[i + 1].TargetY + panels[i + 1].Height - panels[i].Height + seperation;
                    }
                }
            }

            if (index != panels.Count - 1)
            {
                for (int i = index + 1; i < panels.Count; i++)
                {
                    if (i == index + 1)
                    {
                        // The panel right below may not overlap the opened panel at all, so its
                        // top is pulled down to the opened panel's TargetY.
                        if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY)
                        {
                            panels[i].TargetY = panels[i - 1].TargetY - panels[i].Height;
                        }
                    }
                    else
                    {
                        // Panels further down only keep their tops seperation below the previous
                        // panel's top.
                        if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY + panels[i - 1].Height - seperation)
                        {
                            panels[i].TargetY = panels[i - 1].TargetY + panels[i - 1].Height - panels[i].Height - seperation;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The visible current quests for this dungeon: those that name it, and multi-dungeon quests
    /// that list it, unless the dungeon's runs already cover every class and race they need.
    /// </summary>
    protected List<QuestBase> GetDungeonQuests()
    {
        List<QuestBase> result = new List<QuestBase>();
        // This reads dungeon, which RefreshPanel guarantees is set before it builds the quests
        // panel.
        foreach (QuestBase currentQuest in KingdomManager.questManager.CurrentQuests)
        {
            if (currentQuest.Hidden)
            {
                continue;
            }
            bool listed = false;
            // A quest tied directly to this dungeon is listed even when the multi-dungeon check
            // below finds it finished here.
            if (currentQuest.Dungeon == dungeon.DungeonType)
            {
                listed = true;
            }
            if (currentQuest.DungeonList.ContainsKey(dungeon.DungeonType))
            {
                bool finishedHere = false;
                // With a single-entry dungeon list, or a quest that is not a VictoryQuestBase,
                // finishedHere stays false and the quest is listed.
                if (currentQuest.DungeonList.Count > 1)
                {
                    VictoryQuestBase victoryQuest = currentQuest as VictoryQuestBase;
                    if (victoryQuest != null)
                    {
                        bool needsClass = victoryQuest.classList.Count > 0;
                        bool needsRace = victoryQuest.raceList.Count > 0;
                        bool counted = false;
                        List<Type> classes = new List<Type>();
                        List<Type> races = new List<Type>();
                        foreach (DungeonRunSaveData dungeonRun in dungeon.DungeonRuns)
                        {
                            counted = false;
                            // A run counts only if it was both a victory and an escape, and its
                            // class and race are among those the quest requires, when it requires
                            // any.
                            if (dungeonRun.Victory && dungeonRun.Escape)
                            {
                                counted = true;
                            }
                            if (needsClass && !victoryQuest.classList.Contains(dungeonRun.Class.Type))
                            {
                                counted = false;
                            }
                            if (needsRace && !victoryQuest.raceList.Contains(dungeonRun.Race.Type))
                            {
                                counted = false;
                            }
                            if (counted)
                            {
                                // Distinct types are collected, so two counted ClassBerserker runs
                                // add ClassBerserker once.
                                if (needsClass && !classes.Contains(dungeonRun.Class.Type))
                                {
                                    classes.Add(dungeonRun.Class.Type);
                                }
                                if (needsRace && !races.Contains(dungeonRun.Race.Type))
                                {
                                    races.Add(dungeonRun.Race.Type);
                                }
                            }
                            // Checked after every run. A quest needing two classes is finished
                            // here once counted runs with both classes have been seen.
                            if (classes.Count >= victoryQuest.classList.Count && races.Count >= victoryQuest.raceList.Count)
                            {
                                finishedHere = true;
                                break;
                            }
                        }
                    }
                }
                if (!finishedHere)
                {
                    listed = true;
                }
            }
            if (listed)
            {
                result.Add(currentQuest);
            }
        }
        return result;
    }
    #endregion Setup 

    /******************************
     * Functionality
    ******************************/
    #region Functionality

    public void SetDungeonInfo(DungeonBuildingBase _dungeon)
    {
        // Setting the same dungeon again refreshes the child panels without rebuilding them.
        needsRefresh = false;

        if (dungeon != _dungeon)
        {
            needsRefresh = true;
            dungeon = _dungeon;
        }

        // RefreshPanel rebuilds only if needsRefresh was set just above; otherwise it only
        // refreshes the children.
        RefreshPanel();
    }

    #endregion Functionality
}
