/*
 * Shows a quest's rewards as centred icon-and-text rows stacked upward under a localized title, on
 * a paper background sized to the stack. There are up to three rows, gold, item and custom, and
 * each is built only when the quest has that reward. PopulatePanel lays everything out once from
 * quest, so CreateNew must set quest first. RefreshPanel and the one-time Update snap normalise
 * whichever children exist. Action queues a gold display update when the quest pays gold.
 */
using UnityEngine;

public class ToastInfoQuestPanel : ToastInfoPanelBase
{

    public QuestBase quest;

    public SpriteBase goldButton;
    public SpriteBase itemButton;
    public SpriteBase customButton;
    public TextMeshBase goldText;
    public TextMeshBase itemName;
    public TextMeshBase customText;
    public TextMeshBase titleText;


    public ToastInfoQuestPanel()
    {
      
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    public void Update()
    {
        base.Update();

        // Runs once, on the first frame stoppedMoving is true; children that were never created
        // are null and are skipped.
        if ((stoppedMoving) && (!normalisedText))
        {
            normalisedText = true;

            if (goldText != null)
            {
                goldText.NormalisePosition();
            }
            if (titleText != null)
            {
                titleText.NormalisePosition();
            }
            if (itemName != null)
            {
                itemName.NormalisePosition();
            }
            if (customText != null)
            {
                customText.NormalisePosition();
            }

            if (goldButton != null)
            {
                goldButton.NormalisePosition();
            }
            if (itemButton != null)
            {
                itemButton.NormalisePosition();
            }
            if (customButton != null)
            {
                customButton.NormalisePosition();
            }
        }





    }

    public static ToastInfoQuestPanel CreateNew(QuestBase _quest)
    {
        GameObject instantiateTemp = new GameObject();
        ToastInfoQuestPanel instantiatedDD = (ToastInfoQuestPanel)instantiateTemp.AddComponent(typeof(ToastInfoQuestPanel));

        instantiatedDD.quest = _quest;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }

    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        

        // yOffset is the running bottom of the next row; each row adds its own height plus the
        // gap.
        float yOffset = 0.2f;

        float widthGap = 0.2f;

  

        Color mainColor = new Color(0.24f, 0.12f, 0.0f);

        // A reward of zero or less gives no gold row, so goldButton and goldText stay null.
        if (quest.Reward > 0)
        {
            goldButton = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1f, 1f);
            AddChild(goldButton);
            goldButton.Visible = true;

            goldText = TextMeshBase.CreateNew("fonts/PortCred_16");
            goldText.DefaultColor = mainColor;
            AddChild(goldText);
            // The text takes what is left of a 6-wide row; with a 1-wide icon that is 6 − 1 − 0.2
            // = 4.8.
            goldText.Width = 6f - goldButton.Width - widthGap;
            goldText.Text = quest.Reward.ToString();

            // The row height is the taller of the text and the icon, so both fit.
            float lineHeight = goldText.Height;
            if (lineHeight < goldButton.Height)
            {
                lineHeight = goldButton.Height;
            }

            // Centres the row on widthVar 12: a 1-wide icon, 4.8 of text and a 0.2 gap start at x
            // = 6 − 3 = 3. With a 1-high row and a 1-high icon, the icon sits at y 0.4.
            goldButton.transform.localPosition = new Vector3(  widthVar / 2f - (goldButton.Width + goldText.Width + widthGap) / 2f, yOffset + widthGap +  ((lineHeight / 2f) - goldButton.Height / 2f)  , -0.2f);
            goldText.transform.localPosition = new Vector3(goldButton.transform.localPosition.x + goldButton.Width + widthGap, yOffset + widthGap + ((lineHeight / 2f) + goldText.Height/2f) , -0.1f);
            // Starting from 0.2, a 1-high row moves yOffset to 1.4 for the next row.
            yOffset += lineHeight + widthGap;

         
        }


        // Uses the same layout as the gold row, starting from the yOffset left by whichever rows
        // came before.
        if (quest.RewardItem != null)
        {
            itemButton = quest.RewardItem.CreateSprite(1f, 1f);
            AddChild(itemButton);
            itemButton.Visible = true;

            itemName = TextMeshBase.CreateNew("fonts/PortCred_16");
            itemName.DefaultColor = mainColor;
            AddChild(itemName);
            itemName.Width = 6f - itemButton.Width - widthGap;
            itemName.Text = quest.RewardItem.Name;

            float lineHeight = itemName.Height;
            if (lineHeight < itemButton.Height)
            {
                lineHeight = itemButton.Height;
            }

            itemButton.transform.localPosition = new Vector3(widthVar / 2f - (itemButton.Width + itemName.Width + widthGap) / 2f, yOffset + widthGap + ((lineHeight / 2f) - itemButton.Height / 2f), -0.2f);
            itemName.transform.localPosition = new Vector3(itemButton.transform.localPosition.x + itemButton.Width + widthGap, yOffset + widthGap + ((lineHeight / 2f) + itemName.Height / 2f), -0.1f);
            yOffset += lineHeight + widthGap;
        }


        // The custom row is built only when the sprite number is nonzero, and it shows the quest's
        // custom reward tooltip as its text.
        if (quest.CustomRewardSpriteNum != 0)
        {
            customButton = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(quest.CustomRewardSpriteNum, 1f, 1f);
            AddChild(customButton);
            customButton.Visible = true;

            customText = TextMeshBase.CreateNew("fonts/PortCred_16");
            customText.DefaultColor = mainColor;
            AddChild(customText);
            // The width rule matches the other rows, so all three line up on the same centre.
            customText.Width = 6f - customButton.Width - widthGap;
            customText.Text = quest.CustomRewardTooltip;

            float lineHeight = customText.Height;
            if (lineHeight < customButton.Height)
            {
                lineHeight = customButton.Height;
            }

            customButton.transform.localPosition = new Vector3(widthVar / 2f - (customButton.Width + customText.Width + widthGap) / 2f, yOffset + widthGap + ((lineHeight / 2f) - customButton.Height / 2f), -0.2f);
            customText.transform.localPosition = new Vector3(customButton.transform.localPosition.x + customButton.Width + widthGap, yOffset + widthGap + ((lineHeight / 2f) + customText.Height / 2f), -0.1f);
            // After all present rows, yOffset sits one gap above the last of them, ready for the
            // title.
            yOffset += lineHeight + widthGap;
        }

        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = mainColor;
        titleText.Text = textManager.GetText("Kingdom_quest_rewards");
        titleText.Width = 6f;
        // The title goes above the last row, so it is positioned from the final yOffset.
        titleText.transform.localPosition = new Vector3(widthVar / 2f - titleText.Width / 2f, yOffset + widthGap + titleText.Height, -0.1f);

        // The background reaches past the title by the gap plus 1, and its width is widthVar.
        SpriteBase servantBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(widthVar, titleText.transform.localPosition.y + widthGap + 1f, 0);
        SetBackground(servantBG);


      base.PopulatePanel();
    }

    public override void RefreshPanel()
    {
        // The base refresh sets the continue prompt first, then each child that exists is
        // normalised.
        base.RefreshPanel();

        if (goldText != null)
        {
            goldText.NormalisePosition();
        }
        if (titleText != null)
        {
            titleText.NormalisePosition();
        }
        if (itemName != null)
        {
            itemName.NormalisePosition();
        }
        if (customText != null)
        {
            customText.NormalisePosition();
        }

        if (goldButton != null)
        {
            goldButton.NormalisePosition();
        }
        if (itemButton != null)
        {
            itemButton.NormalisePosition();
        }
        if (customButton != null)
        {
            customButton.NormalisePosition();
        }

    }

    public override void Action()
    {
        base.Action();

        // Only gold is reported here; Action does nothing with the item or custom rewards.
        if (quest.Reward > 0)
        {
            EventManager.AddEvent(new UIUpdateGoldDisplay(quest.Reward));
        }
        

        
    }
}
