/*
 * Builds a summary panel of the chosen adventurer: a bordered paper background, a box naming the
 * active quest, a card with portrait, name, race and class, and a 3 by 3 grid of the preparations
 * taken. CreateNew stores the score data first, because PopulatePanel reads the adventurer's
 * gender and name from it. It then shows and refreshes the panel. Race, class, quest and
 * preparations are read from the shared InfoCarrier while the panel is being populated.
 */
using System;
using UnityEngine;

public class PrepStatPanel : InfoPanelBase
{
    /// <summary>
    /// Set by CreateNew. It must be set before PopulatePanel runs, because that method reads female
    /// and advName from it.
    /// </summary>
    ScoreData scoreData;
	
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Sets RemoveOn to Never.
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public static PrepStatPanel CreateNew(ScoreData _scoreData)
    {
        GameObject container = new GameObject();
        PrepStatPanel item = (PrepStatPanel)container.AddComponent(typeof(PrepStatPanel));
        item.scoreData = _scoreData;
        item.PopulatePanel();

        item.Visible = true;
        item.RefreshPanel();

        return item;
    }

    protected override void PopulatePanel()
    {
        Color titleColor = new Color(0.24f, 0.12f, 0f);
        Color boxTextColor = new Color(1f, 0.93333334f, 0.8666667f);

        // The background is 5.0667 by 14.5 units. The boxes below are placed relative to the
        // panel's Width and Height.
        SpriteBase newBack = SpriteLoader.GetSpriteLoader().CreatePaperSprite(5.0666666f, 145/10f, 0);
        this.SetBackground(newBack);

        SpriteBase borderSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas",
		new Vector4(645f, 192f, 723f, 270f), newBack.Width, newBack.Height, 26, 26, false);
        this.AddChild(borderSprite);
        borderSprite.transform.localPosition = new Vector3(0.2f, -0.2f, 0.1f);

        SpriteBase questBox = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", 
        new Vector4(202f, 1f, 230f, 54f), 4.3333335f, 21/ 9f, 12, 12, 26, 26);
        this.AddChild(questBox);
        // Pins the quest box to the top right: 0.4 in from the right edge and 1/3 unit down from
        // the top.
        questBox.transform.localPosition = new Vector3(Width - questBox.Width - 0.4f, Height - questBox.Height - (3/9f), -0.05f);

        TextMeshBase questHeader = TextMeshBase.CreateNew("fonts/DDcalli_18");
        questHeader.DefaultColor = boxTextColor;
        questHeader.Text = this.textManager.GetText("AdvPerm_For");
        this.AddChild(questHeader);
        questHeader.transform.localPosition = new Vector3(questBox.transform.localPosition.x + 0.25f, questBox.transform.localPosition.y + questBox.Height - 0.25f, -0.1f);

        TextMeshBase questName = TextMeshBase.CreateNew("fonts/PortCred_16");
        questName.DefaultColor = titleColor;
		questName.Width = 3.8333333f;
        // With no active quest, a localised "no quest" text is shown instead of a name.
        if(InfoCarrier.GetInfoCarrier().ActiveQuest != null)
        {
            questName.Text = InfoCarrier.GetInfoCarrier().ActiveQuest.Name;
        }
        else
        {
            questName.Text = this.textManager.GetText("AdvPerm_NoQuest");
        }
        this.AddChild(questName);
        questName.transform.localPosition = new Vector3(questBox.transform.localPosition.x + 0.25f, questHeader.transform.localPosition.y - questHeader.Height, -0.1f);

        // Race and class instances are built only to read their names and portrait names. The race
        // is built with the adventurer's gender from scoreData.
        PlayerRace curRace = (PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().RaceChoice, scoreData.female);
        PlayerClass curClass = (PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().ClassChoice);

        SpriteBase summaryBox = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(819f, 2f, 954f, 175f), 4.5f, 5.766667f);
        this.AddChild(summaryBox);
        summaryBox.transform.localPosition = new Vector3(0.3f, questBox.transform.localPosition.y - 0.2f - summaryBox.Height, -0.2f);

        // The portrait path joins the race and class portrait names, giving
        // textures/Portraits/<race>/<class>.
        String file = "textures/Portraits/";
        file += curRace.PortraitName +"/";
        file += curClass.PortraitName;
        SpriteBase guildCard = SpriteLoader.GetSpriteLoader().CreateSprite(file,
		new Vector4(0, 0, 128f, 128f), 4, 4);
        summaryBox.AddChild(guildCard);
        // This position is relative to summaryBox, because the portrait is that box's child; the
        // texts below are children of the panel instead.
        guildCard.transform.localPosition = new Vector3(0.1f, 0.9f, 0.1f);

        TextMeshBase nameText = TextMeshBase.CreateNew("fonts/Arial 24");
        nameText.DefaultColor = titleColor;
        nameText.Text = scoreData.advName;
        this.AddChild(nameText);
        // Centres the name on the summary box, shifted 0.2 to the left, and places it 0.4 below
        // the box's top.
        nameText.transform.localPosition = new Vector3(summaryBox.transform.localPosition.x + summaryBox.Width / 2 - (nameText.Width / 2) - 0.2f,
		summaryBox.transform.localPosition.y + summaryBox.Height - 0.4f, -0.21f);

        TextMeshBase raceClassText = TextMeshBase.CreateNew("fonts/Arial 24");
        raceClassText.DefaultColor = titleColor;
        raceClassText.Text = curRace.Name + " "+curClass.Name;
        this.AddChild(raceClassText);
        raceClassText.transform.localPosition = new Vector3(summaryBox.transform.localPosition.x + summaryBox.Width / 2f - raceClassText.Width/2 - 0.2f,
            summaryBox.transform.localPosition.y + 0.2f + raceClassText.Height, -0.21f);

        SpriteBase prepBox = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", 
        new Vector4(202f, 1f, 230f, 54f), 4.3333335f, 5.3333335f, 12, 12, 26, 26);
        this.AddChild(prepBox);
        // The preparation box sits at the bottom right, 0.2 above the panel's lower edge.
        prepBox.transform.localPosition = new Vector3(Width - prepBox.Width - 0.4f, 0.2f, -0.05f);

        TextMeshBase prepHeader = TextMeshBase.CreateNew("fonts/DDcalli_18");
        prepHeader.DefaultColor = boxTextColor;
        prepHeader.Text = this.textManager.GetText("AdvPerm_With");
        this.AddChild(prepHeader);
        prepHeader.transform.localPosition = new Vector3(prepBox.transform.localPosition.x + 0.25f, prepBox.transform.localPosition.y + prepBox.Height - 0.25f, -0.1f);

        int yCount = 0;
        int xCount = 0;
        int xLimit = 3;
        float spaceMod = 0.2f;
        // Nine slots are always drawn. Slots past the number of preparations stay empty, and any
        // preparations after the ninth are not shown.
        for (int i = 0; i < 9; i++)
        {
            SpriteBase spriteslot = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(889f, 178f, 919f, 208f), 1, 1);
            spriteslot.SetColor(new Color(1f, 1f, 1f, 0.75f));
        
            if (InfoCarrier.GetInfoCarrier().Preparations.Count > i)
            {
                // Each filled slot gets a 1 by 1 button with the preparation's sprite and hue
                // shift, and uses its ListText as the tooltip.
                SpriteBase cardSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( InfoCarrier.GetInfoCarrier().Preparations[i].GetSpriteNumber(), 1f, 1f, InfoCarrier.GetInfoCarrier().Preparations[i].GetHueShift());
                ButtonBase newCard = ButtonBase.CreateNew(1, 1, cardSprite, null, null, null);

                newCard.ToolTip = InfoCarrier.GetInfoCarrier().Preparations[i].ListText;

                spriteslot.AddChild(newCard);
                newCard.transform.localPosition = new Vector3(0, 0, -0.1f);
            }
            prepBox.AddChild(spriteslot);

            // Columns split the box width plus 0.4 of padding into four steps. With width 4.3333
            // the step is 4.7333 / 4 = 1.1833, so column 0 is at 1.1833 - 0.5 - 0.2 = 0.4833,
            // column 1 at 1.6667 and column 2 at 2.85.
            float AddX = (prepBox.Width+spaceMod*2) / (xLimit +1) * (xCount +1)-0.5f-spaceMod;
            // Rows step down by a quarter of the box height. With height 5.3333, row 0 is at
            // 5.3333 - 0.3 - 1.3333 - 0.5 = 3.2, row 1 at 1.8667 and row 2 at 0.5333.
            float AddY = prepBox.Height-0.3f - prepBox.Height / (xLimit +1) * (yCount +1)-0.5f;

            spriteslot.transform.localPosition = new Vector3(AddX, AddY, -0.1f);

            // After three columns the counters wrap to the next row, so the grid fills left to
            // right, then top to bottom.
            xCount++;
            if (xCount >= xLimit)
            {
                xCount = 0;
                yCount++;
            }
        }
    }

}
