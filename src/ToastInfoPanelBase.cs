/*
 * Base for toast steps shown inside a parent toast: it adds the shared continue text and makes
 * Action do nothing. RefreshPanel picks the prompt by finalPanel, showing the "more" prompt on
 * inner steps and the "continue" prompt on the last step.
 */
using UnityEngine;

public class ToastInfoPanelBase : ToastPanelBase
{
    protected ToastPanelBase parentPanel;

    public ToastPanelBase ParentPanel
    {
        get
        {
            return parentPanel;
        }
        set
        {
            parentPanel = value;
        }
    }

    protected bool finalPanel;
    public bool FinalPanel
    {
        get
        {
            return finalPanel;
        }
        set
        {
            finalPanel = value;
            // Refreshes straight away so the prompt matches the new value.
            RefreshPanel();
        }
    }

    protected float widthVar = 12f;
    protected string fontString = "fonts/PortCred_20";

    public ToastInfoPanelBase()
    {

    }

    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        AddChild(continueText);
    }

    public override void Action()
    {
        //dont want empty action popping the panel off
    }

    public override void RefreshPanel()
    {

        continueSprite.Visible = false;
        continueText.Visible = true;

        if (!finalPanel)
        {
            continueText.Text = textManager.GetText("System_ClickMore");       
            // Centred horizontally on the panel width at 0.4 from the bottom; both branches use
            // the same placement.
            continueText.transform.localPosition = new Vector3(Width / 2f - continueText.Width / 2f, 0.4f, -0.2f);
        }
        else
        {
            continueText.Text = textManager.GetText("System_ClickContinue");
            continueText.transform.localPosition = new Vector3(Width / 2f - continueText.Width / 2f, 0.4f, -0.2f);
        }
    

        
    }
}
