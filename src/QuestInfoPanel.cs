/*
 * Shows one quest as a stack of three sliding sub-panels (header, details, reward) inside an info
 * panel that is set never to be removed. SetQuestInfo marks the panel dirty only when the quest
 * changes. RefreshPanel then destroys and rebuilds the sub-panels, sets their start positions, and
 * opens them from the bottom up through OpenPanel, which gives each one a TargetY. Every refresh,
 * dirty or not, also refreshes each sub-panel. CreateNew calls PopulatePanel, which creates the
 * panels list that every refresh iterates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class QuestInfoPanel : InfoPanelBase
{
    /// <summary>
    /// Set only by SetQuestInfo when a different quest arrives; cleared after a rebuild.
    /// </summary>
    protected bool needsRefresh;
    protected QuestBase quest;

    protected List<QuestPanel_Base> panels;

    /// <summary>
    /// Index of the panel last opened; it starts at 0, so opening panels[0] while it is still 0
    /// does nothing.
    /// </summary>
    protected int openPanelIndex;

    /// <summary>
    /// Layout bounds in local units: panel i's TargetY is capped at maxHeight minus its height
    /// minus i times seperation, the last panel opens at minHeight, and seperation is the gap kept
    /// between neighbouring top edges.
    /// </summary>
    protected float maxHeight = 19.0f;
    protected float minHeight = 19.0f;
    protected float seperation = 2.0f;

    /******************************
     * Constructors
    ******************************/
    #region Constructor
    public QuestInfoPanel()
    {

    }
    #endregion

    /******************************
     * GET/SET
    ******************************/
    #region Get/Set

    public QuestBase Quest
    {
        get { return quest; }
    }

    #endregion Get/Set

    /******************************
     * Creation
    ******************************/
    #region Creation 

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Set after the base setup so it replaces whatever the base assigned.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static QuestInfoPanel CreateNew()
    {
        GameObject obj = new GameObject();
        // No quest is set yet, so the first RefreshPanel does no rebuild and only refreshes the
        // empty panel list.
        QuestInfoPanel newQuestInfo = (QuestInfoPanel)obj.AddComponent(typeof(QuestInfoPanel));

        newQuestInfo.PopulatePanel();
        newQuestInfo.RefreshPanel();

        return newQuestInfo;
    }

    #endregion Creation

    /******************************
     * Setup
    ******************************/
    #region Setup

    protected override void PopulatePanel()
    {
        panels = new List<QuestPanel_Base>();
        Width = 6.66666651f;
    }
    
    public override void RefreshPanel()
    {
        base.RefreshPanel();

        if (quest != null && needsRefresh)
        {
            for (int i = 0; i < panels.Count; i++)
            {
                panels[i].Destroy();
            }

            panels.Clear();

            panels.Add(QuestPanel_Header.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;

            panels.Add(QuestPanel_Details.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;
            minHeight -= panels[panels.Count - 1].Height;

            panels.Add(QuestPanel_Reward.CreateNew(this));
            AddChild(panels[panels.Count - 1]);
            panels[panels.Count - 1].Visible = true;
            minHeight -= panels[panels.Count - 1].Height;

            minHeight = 2.5f;

            
            

            int count = 0;
            foreach (QuestPanel_Base panel in panels)
            {
                // Each sub-panel starts one height below the origin with TargetY 0, and z steps by
                // -0.4 per panel so no two share a depth.
                panel.transform.localPosition = new Vector3(-.33333334f, -panel.Height, -count * .4f);
                panel.TargetY = 0;
                count++;
            }

            // Opening from the last panel up to index 1 stacks each one above the panel below;
            // panels[0] is never opened here and is snapped straight to the TargetY it was pushed
            // to.
            for (int i = panels.Count - 1; i >= 1; i--)
            {
                OpenPanel(panels[i]);
            }

            panels[0].transform.localPosition = new Vector3(panels[0].transform.localPosition.x, panels[0].TargetY, panels[0].transform.localPosition.z);

            needsRefresh = false;
        }

        for (int i = 0; i < panels.Count; i++)
        {
            panels[i].RefreshPanel();
        }
    }

    public virtual void OpenPanel(QuestPanel_Base _panel)
    {
        // Panels not in the list, or already open, are ignored.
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
                // Example with heights 3, 5 and 4: opening the reward panel puts it at 2.5, then
                // opening the details panel gives 2.5 + 4 = 6.5, and the header is pushed to 6.5 +
                // 5 - 3 + 2 = 10.5, so the top edges sit at 13.5, 11.5 and 6.5.
                panels[index].TargetY = panels[index + 1].TargetY + panels[index + 1].Height;
            }

            if (panels[index].TargetY > maxHeight - panels[index].Height - index * seperation)
            {
                // Each lower index gives up another seperation of headroom; with maxHeight 19, a
                // panel of height 5 at index 1 is capped at 19 - 5 - 2 = 12.
                panels[index].TargetY = maxHeight - panels[index].Height - index * seperation;
            }

            if (index != 0)
            {
                for (int i = index - 1; i >= 0; i--)
                {
                    // Panels above are raised only when their top edge is less than seperation
                    // above the top edge of the panel below.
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
                    // The panel directly below is tucked fully under the opened one, with its top
                    // at the opened panel's TargetY; panels further down only need their tops to
                    // be seperation below their neighbour's top.
                    if (i == index + 1)
                    {
                        if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY)
                        {
                            panels[i].TargetY = panels[i - 1].TargetY - panels[i].Height;
                        }
                    }
                    else
                    {
                        if (panels[i].TargetY + panels[i].Height > panels[i - 1].TargetY + panels[i - 1].Height - seperation)
                        {
                            panels[i].TargetY = panels[i - 1].TargetY + panels[i - 1].Height - panels[i].Height - seperation;
                        }
                    }
                }
            }
        }
    }
    #endregion Setup 

    /******************************
     * Functionality
    ******************************/
    #region Functionality

    public void SetQuestInfo(QuestBase _quest)
    {
        // The flag is reset first, so passing the same quest again only refreshes the existing
        // sub-panels; a new quest, null included, requests a rebuild, which RefreshPanel performs
        // only for a non-null quest.
        needsRefresh = false;

        if (quest != _quest)
        {
            needsRefresh = true;
            quest = _quest;
        }

        RefreshPanel();
    }

    #endregion Functionality
}
