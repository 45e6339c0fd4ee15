/*
 * Builds the rewards panel from the bottom up: a select button, then optional gold, item and
 * custom reward rows, then the header sprite and title, with the background sized to reach just
 * above the title. Before it lays anything out, it decides whether the quest can be picked: a race
 * check and a class check against the kingdom's buildings must both pass, and the quest must have
 * at least one dungeon. The result is kept in selectable, which RefreshPanel applies again but
 * overrides by hiding the button while the parent lies left of x 19. Update snaps each text once
 * after movement stops and skips the optional rows that were never created.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class QuestPanel_Reward : QuestPanel_Base
{
    protected TextMeshBase titleText;
    protected SpriteBase headerSprite;
    public ButtonBase goldButton;
    public ButtonBase itemButton;
    public ButtonBase customButton;
    public TextMeshBase goldText;
    public TextMeshBase itemName;
    public TextMeshBase customText;
    public PaperTextButton selectButton;

    /// <summary>
    /// Set only in PopulatePanel, and copied onto the button's enabled state on every RefreshPanel.
    /// </summary>
    public bool selectable = false;

    new public void Update()
    {
        base.Update();
        if (stoppedMoving && !normalisedText)
        {
            normalisedText = true;
            titleText.NormalisePosition();
            if(goldText != null)
            {
                goldText.NormalisePosition();
            }
            if (itemName != null)
            {
                itemName.NormalisePosition();
            }
            if (customText != null)
            {
                customText.NormalisePosition();
            }
            headerSprite.NormalisePosition();
        }
    }

    public static QuestPanel_Reward CreateNew(QuestInfoPanel _parent)
    {
        GameObject obj = new GameObject();
        QuestPanel_Reward newButton = (QuestPanel_Reward)obj.AddComponent(typeof(QuestPanel_Reward));
        newButton.parent = _parent;
        newButton.PopulatePanel();
        newButton.RefreshPanel();
        return newButton;
    }

    protected override void PopulatePanel()
    {
        // Bottom y of the next row; rows are stacked upward from 0 and each one advances it.
        float ypos = 0f;
        float padding = 0.2f;

        Color textColor = new Color(0.24f, 0.12f, 0.0f);

        // Candidate dungeons are the DungeonList keys plus the single Dungeon when it is set; only
        // the count is used, and an empty list disables selection below.
        List<Type> dungeonsList = new List<Type>(parent.Quest.DungeonList.Keys);
        if (parent.Quest.Dungeon != null)
        {
            dungeonsList.Add(parent.Quest.Dungeon);
        }

        //figure out if full setup
        bool raceCheck = false;
        // An empty raceList passes at once. Otherwise the check passes if any building lists any
        // required race in RaceTypes or as a key of RaceClassTypes; break leaves only the inner
        // loop, but the flag stays true.
        if (parent.Quest.raceList.Count > 0)
        {
            foreach (BuildingBase bb in KingdomManager.kingdom.Buildings)
            {
                foreach (Type race in parent.Quest.raceList)
                {
                    //find race type in building race types
                    if (bb.RaceTypes.Contains(race))
                    {
                        raceCheck = true;
                        break;
                    }
                    //find race type in building race class types
                    if (bb.RaceClassTypes.ContainsKey(race))
                    {
                        raceCheck = true;
                        break;
                    }
                }
            }
        }
        else
        {
            raceCheck = true;
        }

        bool classCheck = false;
        if (parent.Quest.classList.Count > 0)
        {
            // The class list comes from the first viable dungeon; when that entry is null, the
            // quest's own classList is used instead.
            Type proposedDungeon = KingdomManager.questManager.GetViableDungeons(parent.Quest)[0];
            List<Type> viableClasses;
            if(proposedDungeon != null)
            {
                viableClasses = KingdomManager.questManager.GetViableClasses(parent.Quest, proposedDungeon);
            }
            else
            {
                viableClasses = parent.Quest.classList;
            }
            // Passes if any building offers any viable class, either in ClassTypes or as a value
            // of RaceClassTypes.
            foreach (BuildingBase bb in KingdomManager.kingdom.Buildings)
            {
                foreach (Type cl in viableClasses)
                {
                    //find class type in building class types
                    if (bb.ClassTypes.Contains(cl))
                    {
                        classCheck = true;
                        break;
                    }
                    //find class type in building race class types
                    if (bb.RaceClassTypes.ContainsValue(cl))
                    {
                        classCheck = true;
                        break;
                    }
                }
            }
        }
        else
        {
            classCheck = true;
        }

        selectButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_map_selectDungeon"), 0);
        AddChild(selectButton);
        // The button goes at the bottom, two paddings up: y 0.4, and with height 1 ypos becomes
        // 0.4 + 1 + 0.2 = 1.6.
        selectButton.transform.localPosition = new Vector3(Width / 2f - selectButton.Width/2f, ypos + padding + padding, -0.2f);
        ypos = selectButton.transform.localPosition.y + selectButton.Height + padding;
        

        // Only when both checks pass does a release send SetQuestEvent with the quest and its
        // name.
        if (raceCheck && classCheck)
        {
            selectButton.AddEvent(MouseEventType.mouseRelease, typeof(SetQuestEvent), parent.Quest, parent.Quest.Name);
            selectButton.ButtonEnabled = true;
            selectable = true;
        }
        else
        {
            selectButton.ButtonEnabled = false;
            selectable = false;
        }
        // Having no dungeons disables the button even when both checks passed, because it runs
        // after them.
        if(dungeonsList.Count <= 0)
        {
            selectButton.ButtonEnabled = false;
            selectable = false;
        }
        // The button glows until AdvisorTutorialMapQuest_2 is among the completed quests.
        if(!KingdomManager.questManager.CompleteQuests.Contains(typeof(AdvisorTutorialMapQuest_2)))
        {
            selectButton.SetGlow(true);
        }

        // The gold row is shown only for a positive reward, with the amount both as the tooltip
        // prefix and as the text.
        if (parent.Quest.Reward > 0)
        {
            SpriteBase goldSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1f, 1f);

            goldButton = ButtonBase.CreateNew(1f, 1f, goldSprite, null, null);
            AddChild(goldButton);
            goldButton.ButtonEnabled = true;
            goldButton.Visible = true;
            goldButton.ToolTip = parent.Quest.Reward + textManager.GetText("Kingdom_quest_goldTooltip");
            goldButton.PlaySounds = false;

            goldText = TextMeshBase.CreateNew("fonts/PortCred_16");
            goldText.DefaultColor = textColor;
            AddChild(goldText);
            // Icon, padding and text together span 6 units: 6 - 1 - 0.2 = 4.8 for the text.
            goldText.Width = 6f - goldButton.Width - padding;
            goldText.Text = parent.Quest.Reward.ToString();
            
            // The row is as tall as the taller of the text and the icon, and both are centred
            // vertically within it.
            float minHeight = goldText.Height;
            if(minHeight < goldButton.Height)
            {
                minHeight = goldButton.Height;
            }

            // The pair is centred horizontally: 1 + 4.8 + 0.2 = 6 wide, so it starts at Width/2 -
            // 3. The icon's y is its bottom, raised by half the spare height. The text's y is its
            // top, so with minHeight 1 and a text 0.6 high it lands at ypos + 0.2 + 0.5 + 0.3,
            // which is the row top.
            goldButton.transform.localPosition = new Vector3((Width / 2f) - ((goldButton.Width + goldText.Width + padding)/2f), ypos + padding + ((minHeight/2f) - (goldButton.Height/2f)), -0.2f);
            goldText.transform.localPosition = new Vector3(goldButton.transform.localPosition.x + goldButton.Width + padding,ypos + padding + ((minHeight / 2f) + (goldText.Height / 2f)), -0.1f);

            // The next row starts one padding above this row's top, because positioning adds
            // padding to ypos again.
            ypos = ypos + minHeight + padding;
        }

        if(parent.Quest.RewardItem != null)
        {
            // Same layout as the gold row, with an icon built by the reward item itself and its
            // name as both label and tooltip.
            itemButton = ButtonBase.CreateNew(1f, 1f, parent.Quest.RewardItem.CreateSprite(1f, 1f), null, null);
            AddChild(itemButton);
            itemButton.ButtonEnabled = true;
            itemButton.Visible = true;
            itemButton.ToolTip = parent.Quest.RewardItem.Name;
            itemButton.PlaySounds = false;

            itemName = TextMeshBase.CreateNew("fonts/PortCred_16");
            itemName.DefaultColor = textColor;
            AddChild(itemName);
            itemName.Width = 6f - itemButton.Width - padding;
            itemName.Text = parent.Quest.RewardItem.Name;

            float minHeight = itemName.Height;
            if (minHeight < itemButton.Height)
            {
                minHeight = itemButton.Height;
            }

            itemButton.transform.localPosition = new Vector3((Width / 2f) - ((itemButton.Width + itemName.Width + padding) / 2f), ypos + padding + ((minHeight / 2f) - (itemButton.Height / 2f)), -0.2f);
            itemName.transform.localPosition = new Vector3(itemButton.transform.localPosition.x + itemButton.Width + padding, ypos + padding + ((minHeight / 2f) + (itemName.Height / 2f)), -0.1f);

            ypos = ypos + minHeight + padding;
        }

        // A sprite number of 0 means there is no custom reward. The hue shift is passed to the
        // sprite, and the tooltip text doubles as the row label.
        if (parent.Quest.CustomRewardSpriteNum != 0)
        {
            customButton = ButtonBase.CreateNew(1f, 1f, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(parent.Quest.CustomRewardSpriteNum, 1f, 1f,parent.Quest.CustomRewardHueShift), null, null);
            AddChild(customButton);
            customButton.ButtonEnabled = true;
            customButton.Visible = true;
            customButton.ToolTip = parent.Quest.CustomRewardTooltip;
            customButton.PlaySounds = false;

            customText = TextMeshBase.CreateNew("fonts/PortCred_16");
            customText.DefaultColor = textColor;
            AddChild(customText);
            customText.Width = 6f - customButton.Width - padding;
            customText.Text = parent.Quest.CustomRewardTooltip;

            float minHeight = customText.Height;
            if (minHeight < customButton.Height)
            {
                minHeight = customButton.Height;
            }

            customButton.transform.localPosition = new Vector3((Width / 2f) - ((customButton.Width + customText.Width + padding) / 2f), ypos + padding + ((minHeight / 2f) - (customButton.Height / 2f)), -0.2f);
            customText.transform.localPosition = new Vector3(customButton.transform.localPosition.x + customButton.Width + padding, ypos + padding + ((minHeight / 2f) + (customText.Height / 2f)), -0.1f);

            ypos = ypos + minHeight + padding;
        }
        //Now set up the title and background positions
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51209, 6.6666665f, 1.3f);
        AddChild(headerSprite);
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = Color.black;
        titleText.Text = textManager.GetText("Kingdom_quest_rewards");
        titleText.Width = 6f;

        headerSprite.transform.localPosition = new Vector3((Width / 2f) - headerSprite.Width / 2f, ypos + padding, -0.1f);
        // The title's top sits 0.16666667 below the header's top edge, inside the header band.
        titleText.transform.localPosition = new Vector3((Width / 2f) - titleText.Width / 2f, headerSprite.transform.localPosition.y + headerSprite.Height - 0.16666667f, -0.15f);

        // The background height runs from 0 up to one padding above the title's top, so it covers
        // every row.
        SpriteBase backGround2 = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + padding, 1);
        SetBackground(backGround2);

        // The base populate runs only after all children and the background exist.
        base.PopulatePanel();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        selectButton.ButtonEnabled = selectable;
        selectButton.Visible = true;
        // Left of x 19 the button is hidden and disabled whatever selectable says.
        if (parent.transform.position.x < 19f)
        {
            selectButton.ButtonEnabled = false;
            selectButton.Visible = false;
        }

        titleText.NormalisePosition();
        if (goldText != null)
        {
            goldText.NormalisePosition();
        }
        if (itemName != null)
        {
            itemName.NormalisePosition();
        }
        if (customText != null)
        {
            customText.NormalisePosition();
        }
        headerSprite.NormalisePosition();
    }
}
