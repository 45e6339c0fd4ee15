/*
 * Shows the gold reward for a task under a localized title, on a paper background. Unlike the
 * quest and puzzle panels, this panel always builds the gold row. The amount comes from
 * task.CalcGoldReward, and Action calls it again to queue a gold display update. CreateNew must
 * set task before PopulatePanel runs.
 */
using UnityEngine;

public class ToastInfoTaskPanel : ToastInfoPanelBase
{

    public TaskBase task;

    public SpriteBase goldButton;
    public TextMeshBase goldText;
   
    public TextMeshBase titleText;


    public ToastInfoTaskPanel()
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

        // Runs once, on the first frame stoppedMoving is true.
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

            if (goldButton != null)
            {
                goldButton.NormalisePosition();
            }
           
        }
    }

    public static ToastInfoTaskPanel CreateNew(TaskBase _task)
    {
        GameObject instantiateTemp = new GameObject();
        ToastInfoTaskPanel instantiatedDD = (ToastInfoTaskPanel)instantiateTemp.AddComponent(typeof(ToastInfoTaskPanel));

        instantiatedDD.task = _task;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }

  

    protected override void PopulatePanel()
    {
        base.PopulatePanel();



        float yOffset = 0.2f;

        float widthGap = 0.2f;

 

        Color mainColor = new Color(0.24f, 0.12f, 0.0f);

        
            // The gold row is always created, so goldButton and goldText are non-null after
            // PopulatePanel.
            goldButton = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1f, 1f);
            AddChild(goldButton);
            goldButton.Visible = true;

            goldText = TextMeshBase.CreateNew("fonts/PortCred_16");
            goldText.DefaultColor = mainColor;
            AddChild(goldText);
            // The text takes what is left of a 6-wide row; with a 1-wide icon that is 6 − 1 − 0.2
            // = 4.8.
            goldText.Width = 6f - goldButton.Width - widthGap;
            goldText.Text = task.CalcGoldReward().ToString();

            float lineHeight = goldText.Height;
            if (lineHeight < goldButton.Height)
            {
                lineHeight = goldButton.Height;
            }

            // Centres the row on widthVar 12: a 1-wide icon, 4.8 of text and a 0.2 gap start at x
            // = 3; with a 1-high row and a 1-high icon, the icon sits at y 0.4.
            goldButton.transform.localPosition = new Vector3(  widthVar / 2f - (goldButton.Width + goldText.Width + widthGap) / 2f, yOffset + widthGap +  ((lineHeight / 2f) - goldButton.Height / 2f)  , -0.2f);
            goldText.transform.localPosition = new Vector3(goldButton.transform.localPosition.x + goldButton.Width + widthGap, yOffset + widthGap + ((lineHeight / 2f) + goldText.Height/2f) , -0.1f);
            // A 1-high row moves yOffset from 0.2 to 1.4, and the title is placed from there.
            yOffset += lineHeight + widthGap;

        
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = mainColor;
        titleText.Text = textManager.GetText("Kingdom_quest_rewards");
        titleText.Width = 6f;
        // The title sits above the gold row.
        titleText.transform.localPosition = new Vector3(widthVar / 2f - titleText.Width / 2f, yOffset + widthGap + titleText.Height, -0.1f);

        // The background reaches past the title by the gap plus 1, and its width is widthVar.
        SpriteBase servantBG = SpriteLoader.GetSpriteLoader().CreatePaperSprite(widthVar, titleText.transform.localPosition.y + widthGap + 1f, 0);
        SetBackground(servantBG);



      base.PopulatePanel();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        if (goldText != null)
        {
            goldText.NormalisePosition();
        }
        if (titleText != null)
        {
            titleText.NormalisePosition();
        }

        if (goldButton != null)
        {
            goldButton.NormalisePosition();
        }
    }

    public override void Action()
    {
        base.Action();

        // The amount is recomputed here rather than taken from the text shown, so the two match
        // only if CalcGoldReward returns the same value both times.
        EventManager.AddEvent(new UIUpdateGoldDisplay(task.CalcGoldReward()));
    }
}
