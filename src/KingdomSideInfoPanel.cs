/*
 * Stacks four side panels (header, advisor tasks, go adventuring, gold) on the kingdom screen and
 * adds a menu button. PopulatePanel creates the panels, starts each just below y = 0 with a target
 * of 0, then calls OpenPanel from the last panel up to the second, so each call stacks the next
 * panel above the one before; only the header is moved to its target at once. OpenPanel only
 * computes TargetY values, and openPanelIndex records which panel the layout was built around.
 * RefreshPanel passes a refresh to every panel in list order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class KingdomSideInfoPanel : InfoPanelBase
{
    protected ButtonBase menuButton;
    protected List<KingdomSidePanel_Base> panels;
    /// <summary>
    /// Starts at 0, the header's index, so OpenPanel on the header does nothing until another panel
    /// has been opened.
    /// </summary>
    protected int openPanelIndex;

    /// <summary>
    /// maxHeight caps each panel's top edge, lowered by seperation for each index; PopulatePanel
    /// sets minHeight to 0 before any OpenPanel call, making 0 the bottom panel's target.
    /// </summary>
    protected float maxHeight = 19f;
    protected float minHeight = 19f;
    protected float seperation = 2f;

    public KingdomSideInfoPanel()
        : base()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static KingdomSideInfoPanel CreateNew()
    {
        GameObject g = new GameObject();
        KingdomSideInfoPanel panel = (KingdomSideInfoPanel)g.AddComponent(typeof(KingdomSideInfoPanel));
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        panels = new List<KingdomSidePanel_Base>();

        panels.Add(KingdomSidePanel_Header.CreateNew(this));
        AddChild(panels[panels.Count - 1]);
        panels[panels.Count - 1].Visible = true;
        minHeight -= panels[panels.Count - 1].Height;

        panels.Add(KingdomSidePanel_AdvisorTasks.CreateNew(this));
        AddChild(panels[panels.Count - 1]);
        panels[panels.Count - 1].Visible = true;
        minHeight -= panels[panels.Count - 1].Height;

        panels.Add(KingdomSidePanel_GoAdventuring.CreateNew(this));
        AddChild(panels[panels.Count - 1]);
        panels[panels.Count - 1].Visible = true;
        minHeight -= panels[panels.Count - 1].Height;

        panels.Add(KingdomSidePanel_Gold.CreateNew(this));
        AddChild(panels[panels.Count - 1]);
        panels[panels.Count - 1].Visible = true;
        minHeight -= panels[panels.Count - 1].Height;

        minHeight = 0f;

        //position panels off screen and set positions to rest

        int index = 0;
        foreach (KingdomSidePanel_Base panel in panels)
        {
            // Each panel starts with its top edge at y = 0 and a z 0.4 smaller than the panel
            // before it, so later panels get distinct depths.
            panel.transform.localPosition = new Vector3(-1f / 3f, 0f - panel.Height, -index * 0.4f);
            panel.TargetY = 0 + 0;
            index += 1;
        }

        // Opening from the last panel up to index 1 builds the stack bottom-up: each call places
        // panel i directly on panel i+1 (TargetY = T(i+1) + H(i+1)) and leaves openPanelIndex at
        // 1.
        for (int i = panels.Count - 1; i >= 1; i--)
        {
            OpenPanel(panels[i]);
        }

        panels[0].transform.localPosition = new Vector3(panels[0].transform.localPosition.x, panels[0].TargetY, panels[0].transform.localPosition.z);

        // Each 211 by 34 pixel sheet region is sized 211/30 by 34/30 units, its pixel size divided
        // by 30.
        SpriteBase centerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
            new Vector4(1f, 954f, 212f, 988f), 211f / 30f, 34f / 30f);
        SpriteBase leftSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
            new Vector4(213f, 954f, 424f, 988f), 211f / 30f, 34f / 30f);
        SpriteBase rightSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01",
            new Vector4(1f, 989f, 212f, 1023f), 211f / 30f, 34f / 30f);

        TextMeshBase buttonContent = TextMeshBase.CreateNew("fonts/DDcalli_18");
        buttonContent.Text = textManager.GetText("System_Menu");
        menuButton = ButtonBase.CreateNew(211f / 30f, 34f / 30f, centerSprite, leftSprite, rightSprite);

        AddChild(menuButton);
        // World position, not local: the button's right edge ends at x = 26.733 and its z is -6.1.
        menuButton.transform.position = new Vector3(26.733334f - menuButton.Width, 19.933332f, -0.1f - 6f);
        menuButton.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMenuEvent), new object[] { });

        menuButton.AddChild(buttonContent);
        buttonContent.transform.localPosition = new Vector3(menuButton.Width / 2f - buttonContent.Width / 2f, menuButton.Height / 2f + buttonContent.Height / 2f - 0.1f, -0.1f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        for (int i = 0; i < panels.Count; i++)
        {
            panels[i].RefreshPanel();
        }
    }

    public virtual void OpenPanel(KingdomSidePanel_Base _panel)
    {
        if (panels.Contains(_panel) && panels.IndexOf(_panel) != openPanelIndex)
        {
            int panelIndex = panels.IndexOf(_panel);
            openPanelIndex = panelIndex;
            if (panelIndex == panels.Count - 1)
            {
                panels[panelIndex].TargetY = minHeight;
            }
            else
            {
                panels[panelIndex].TargetY = panels[panelIndex + 1].TargetY + panels[panelIndex + 1].Height;
            }

            // Caps the top edge; for index 1 with height 8, TargetY may not exceed 19 - 8 - 2 = 9,
            // so the panel's top stays at or below 17.
            if (panels[panelIndex].TargetY > maxHeight - panels[panelIndex].Height - panelIndex * seperation)
            {
                panels[panelIndex].TargetY = maxHeight - panels[panelIndex].Height - panelIndex * seperation;
            }

            if (panelIndex != 0)
            {
                // Walking upward, each higher panel is raised if needed so that its top edge is at
                // least seperation (2) above the top edge of the panel below it; panels already
                // high enough keep their targets.
                for (int i = panelIndex - 1; i >= 0; i--)
                {
                    if (panels[i].TargetY + panels[i].Height < panels[i + 1].TargetY + panels[i + 1].Height + seperation)
                    {
                        panels[i].TargetY = panels[i + 1].TargetY + panels[i + 1].Height - panels[i].Height + seperation;
                    }
                }
            }
            if (panelIndex != panels.Count - 1)
            {
                for (int i = panelIndex + 1; i < panels.Count; i++)
                {
                    // The panel directly below the opened one is pushed down until its top meets
                    // the opened panel's bottom, with no gap; panels further down keep their top
                    // edges at least 2 below the top edge of the panel above.
                    if (i == panelIndex + 1)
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
}
