/*
 * Builds the info panel for one altar: a portrait, a heading, the god's name, a worship button,
 * and a desecrate button that asks for confirmation before raising an AltarSmashEvent. CreateNew
 * stores the altar and the desecration flag, then calls PopulatePanel and RefreshPanel in that
 * order. That order matters because RefreshPanel destroys the portrait and changes the buttons
 * that PopulatePanel created. RefreshPanel decides whether desecration is offered, based on the
 * registered god handlers, the altar's state and the flag.
 */
using UnityEngine;

public class AltarInfoPanel : InfoPanelBase 
{
    public TextMeshBase godText;
    public TextMeshBase altarText;
    public ButtonBase pickButton;
    public ButtonBase destroyButton;
    public SpriteBase altarPortrait;

    public AltarInteraction altar;

    /// <summary>
    /// Defaults to true, and the single-argument CreateNew passes true. When false, RefreshPanel
    /// both disables the desecrate button and moves it out of view.
    /// </summary>
    private bool canDesecrate = true;

    public AltarInfoPanel() { }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.MoveEvent;
    }

    public static AltarInfoPanel CreateNew(AltarInteraction _altar)
    {
        return CreateNew(_altar, true);
    }
    public static AltarInfoPanel CreateNew(AltarInteraction _altar, bool _canDesecrate)
    {
        // create the gameobject to attach the script to
        GameObject go = new GameObject();

        // cast it as an infopanel. This will call the infopanel constructor
        AltarInfoPanel ai = (AltarInfoPanel)go.AddComponent(typeof(AltarInfoPanel));

        ai.altar = _altar;
        // Both fields are set before PopulatePanel, which reads altar.god and altar.SpriteNum.
        ai.canDesecrate = _canDesecrate;

        ai.tabImageNum = 16384 + (_altar.SpriteNum & 0x3FF);

        ai.PopulatePanel();

        ai.RefreshPanel();

        return ai;
    }

    protected override void PopulatePanel()
    {
        SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29698, 6.9333334f, 9.6f);
        SetBackground(background);

        spriteNumber = 2;

        // god sprite
        int spriteNum = (altar.SpriteNum & 0x3FF) + 41984;
        altarPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNum, 2, 2);
        AddChild(altarPortrait);
        Vector3 imagePos = new Vector3(2.5f, 4.5333333f, -0.5f);
        altarPortrait.transform.localPosition = imagePos;
        
        // altar header
        altarText = TextMeshBase.CreateNew("fonts/DDCalli_24");
        altarText.Text = "!#0.2,0.16,0.2#!" + TextManager.getTextManager().GetText("UI_Altar_Heading");
        AddChild(altarText);
        // Centres the text horizontally at half the panel width minus half the text width.
        altarText.transform.localPosition = new Vector3(Width / 2.0f - altarText.Width / 2.0f, 9.2f, -1.0f);

        // god name
        godText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        godText.Text = altar.god.Name;
        AddChild(godText);
        godText.transform.localPosition = new Vector3(Width / 2.0f - godText.Width / 2.0f, 7.6f, -1.0f);

        // worship button
        pickButton = PaperTextButton.CreateNew(4.5f, 1.1f, TextManager.getTextManager().GetText("God_Worship"), 0);
        // Releasing this button raises a UIGodMenuEvent for this altar's god.
        pickButton.AddEvent(MouseEventType.mouseRelease, typeof(UIGodMenuEvent), altar.god);
        AddChild(pickButton);
        pickButton.transform.localPosition = new Vector3(1, 2.64f, -0.5f);
       

        // desecrate button
        destroyButton = PaperTextButton.CreateNew(4.5f, 1.1f, TextManager.getTextManager().GetText("God_Desecrate"), 1);
        // For Jehora Jeheyu altars, an extra warning is prepended to the confirmation text unless
        // the player carries an AgnosticItem. Both branches raise the same AltarSmashEvent with
        // the player, the altar and true once confirmed.
        if (altar.god.GetType() == typeof(GodJehoraJeheyu) &&
            !GameManager.player.Inventory.HasItemType(typeof(AgnosticItem)))
        {
            destroyButton.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), 
                TextManager.getTextManager().GetText("God_Desecrate_Choice_Jehora") 
                    + TextManager.getTextManager().GetText("God_Desecrate_Choice") 
                , typeof(AltarSmashEvent), new object[] { GameManager.player, altar, true });
        }
        else
        {
            destroyButton.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), TextManager.getTextManager().GetText("God_Desecrate_Choice")
                , typeof(AltarSmashEvent), new object[] { GameManager.player, altar, true });
        }

        AddChild(destroyButton);
        destroyButton.transform.localPosition = new Vector3(1.8f, 1.24f, -0.5f);

        tabImageNum = altar.SpriteNum;
    }

    public override void PlayerInteract()
    {
        base.PlayerInteract();

        // if there is a header button enabled, then fire it's event
        if (pickButton.ButtonEnabled)
        {
            pickButton.FireEvent(MouseEventType.mouseRelease);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // The old portrait is detached and destroyed before a new one is built, so repeated
        // refreshes do not stack portraits.
        RemoveChild(altarPortrait);
        altarPortrait.Destroy();

        // god sprite
        int spriteNum = (altar.SpriteNum & 0x3FF) + 41984;
        altarPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNum, 2, 2);
        AddChild(altarPortrait);
        Vector3 imagePos = new Vector3(2.5f, 4.5333333f, -0.5f);
        altarPortrait.transform.localPosition = imagePos;

        if (altar.isDesecrated)
        {
            pickButton.ButtonEnabled = false;
        }

        // Desecration requires four things: a BaseGodHandler is registered, no handler of this
        // god's own type is registered, the altar is not yet desecrated, and the panel permits it.
        // Any failed check disables the button.
        bool destroyOK = true;
        if (EventManager.GetHandlerByType(typeof(BaseGodHandler)) == null)
        {
            destroyOK = false;
        }
        if (EventManager.GetHandlerByType(altar.god.HandlerType) != null)
        {
            destroyOK = false;
        }
        if (altar.isDesecrated || !canDesecrate)
        {
            destroyOK = false;
        }

        destroyButton.ButtonEnabled = destroyOK;

        // For Pactmaker altars, the goat-man class, or when desecration is disallowed, the desecrate
        // button is moved well outside the panel so it cannot be seen.
        if (!canDesecrate || altar.god.GetType() == typeof(GodPactmaker) ||
            GameManager.player.Class.GetType() == typeof(ClassGoatMan))
        {
            destroyButton.transform.localPosition = new Vector3(2.5f, 63.0f, -1.0f);
        }
    }
}
