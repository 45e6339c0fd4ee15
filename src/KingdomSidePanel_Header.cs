/*
 * Builds the top side panel with the profile title, the profile name, a blurb, a button to change
 * profile and a divider, and keeps it near the top of the screen. Unlike the other side panels, it
 * sizes itself from its texts and adds its own footer, 20 units tall, with the attach component
 * and collider instead of calling the base PopulatePanel. RefreshPanel only re-reads the profile
 * name and places it again.
 */
#region USINGS
using UnityEngine;
#endregion

public class KingdomSidePanel_Header : KingdomSidePanel_Base
{
    #region VARIABLES

    protected TextMeshBase titleText;
    protected TextMeshBase titleText2;
    protected TextMeshBase descText;
    protected SpriteBase buildingPortrait;

    protected PaperTextButton closeButton;

    #endregion

    #region TARGET_Y

    public override float TargetY
    {
        get
        {
            return base.TargetY;
        }
        set
        {
            // The assigned value is ignored and the header always targets 19 - Height, for example
            // 14 for a height of 5, but the base setter still restarts the ease.
            base.TargetY = 19.0f - Height;
        }
    }

    #endregion

    #region CREATION

    public static KingdomSidePanel_Header CreateNew(KingdomSideInfoPanel _parent)
    {
        GameObject newPanel = new GameObject();
        KingdomSidePanel_Header panel = (KingdomSidePanel_Header)newPanel.AddComponent(typeof(KingdomSidePanel_Header));

        panel.parent = _parent;

        panel.PopulatePanel();
        panel.RefreshPanel();

        return panel;
    }

    protected override void PopulatePanel()
    {
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        titleText.Text = textManager.GetText("Kingdom_profile");
        titleText.Width = 6.0f;

        titleText2 = TextMeshBase.CreateNew("fonts/PortCred_28");
        AddChild(titleText2);
        titleText2.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        titleText2.Text = InfoCarrier.GetInfoCarrier().ProfileName;
        titleText2.Width = 6.0f;

        descText = TextMeshBase.CreateNew("fonts/Arial 24");
        AddChild(descText);
        descText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        descText.Text = textManager.GetText("Kingdom_profile_blurb");
        descText.Width = 6.0f;

        PaperTextButton change = PaperTextButton.CreateNew(5f, 0.8f, textManager.GetText("Kingdom_profile_change"), 1, "fonts/DDcalli_15");
        AddChild(change);
        change.ToolTip = textManager.GetText("Kingdom_profile_change_tooltip");
        // Releasing the button triggers both UILoadProfilePanelEvent and
        // MusicReturnToProfilesEvent, added in that order.
        change.AddEvent(MouseEventType.mouseRelease, typeof(UILoadProfilePanelEvent));
        change.AddEvent(MouseEventType.mouseRelease, typeof(MusicReturnToProfilesEvent));

        // Height stacks the content: title, a 0.5 gap, description, a 0.4 gap, the button and a
        // 0.2 margin.
        Height = titleText.Height + 0.5f + descText.Height + 0.4f + change.Height + 0.2f;
        Width = baseWidth;
        // The base background is cleared; the tall footer below takes its place.
        ClearBackground();

        SpriteBase foot = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 20);
        AddChild(foot);
        // The footer is 20 tall and shifted down by 20 - Height, so it reaches well below the
        // header content; Height 6 puts it at y -14.
        foot.transform.localPosition = new Vector3(0, (-20) + Height, 0.0f);
        // Does the same job as the base PopulatePanel, which is not called here, so hover and
        // clicks on the footer reach this panel.
        KingdomSidePanel_Attach A = (KingdomSidePanel_Attach)foot.gameObject.AddComponent(typeof(KingdomSidePanel_Attach));
        foot.gameObject.AddComponent(typeof(BoxCollider));
        A.Panel = this;

        // Layout runs top down from Height, and each element's y comes from the one above, so
        // changing one gap moves everything beneath it.
        titleText.transform.localPosition = new Vector3((Width / 2) - (titleText.Width / 2), Height - 0.3f, -0.1f);
        titleText2.transform.localPosition = new Vector3((Width / 2) - (titleText2.Width / 2), titleText.transform.localPosition.y - titleText.Height - 0.1f, -0.1f);
        change.transform.localPosition = new Vector3((Width / 2) - (change.Width / 2), titleText2.transform.localPosition.y - titleText2.Height - 0.2f - change.Height, -0.25f);
        descText.transform.localPosition = new Vector3((Width / 2) - (descText.Width / 2), change.transform.localPosition.y - 0.3f, -0.1f);
        descText.NormalisePosition();

        SpriteBase divider = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(2, 875, 208, 929), 6.866667f, 1.8f);
        AddChild(divider);
        // Placed just under the description and 0.1 left of centre.
        divider.transform.localPosition = new Vector3((Width / 2) - (divider.Width / 2) - 0.1f, descText.transform.localPosition.y - descText.Height - 0.2f, -0.05f);
    }

    #endregion

    #region UPDATE

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        titleText2.Text = InfoCarrier.GetInfoCarrier().ProfileName;
        // The name may be different after a profile change, so it is assigned and placed under the
        // title again.
        titleText2.transform.localPosition = new Vector3((Width / 2) - (titleText2.Width / 2), titleText.transform.localPosition.y - titleText.Height - 0.1f, -0.1f);
    }
    #endregion
}
