using UnityEngine;

/// <summary>
/// Panel to be shown for enemy trophy's.
/// </summary>
public class EnemyTrophyPanel : InfoPanelBase
{

    /// <summary>
    /// Shows that the player will be exiting if they pick the trophy or not.
    /// </summary>
    public TextMeshBase exitText;
    /// <summary>
    /// Shows the name of the trophy that is off to the side.
    /// </summary>
    public TextMeshBase itemName;
    /// <summary>
    /// Shows the value of the trophy next to the gold image.
    /// </summary>
    public TextMeshBase goldText;
    /// <summary>
    /// Sprite for showing the trophy.
    /// </summary>
    public SpriteBase itemPortrait;
    /// <summary>
    /// Sprite for showing the gold sprite.
    /// </summary>
    public SpriteBase goldSprite;
    /// <summary>
    /// Button to be shown if the player is able to walk off of the trophy tile.
    /// </summary>
    public ButtonBase pickButton;
    /// <summary>
    /// Button to be shown if the player is able to sell the trophy.
    /// </summary>
    public ButtonBase sellButton;
    /// <summary>
    /// Interaction for the trohpy.
    /// </summary>
    public MonsterHeadInteraction interaction;

    /// <summary>
    /// Returns the main button, used for interacting (with the TAB button)
    /// </summary>
    public ButtonBase MainButton
    {
        // The pick button is null unless the trophy exit is open; PlayerInteract falls back to the
        // sell button in that case.
        get { return pickButton; }
    }

    /// <summary>
    /// Sets up the panel's game object.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        // The panel closes as soon as the player moves.
        RemoveOn = RemoveOnEnum.MoveEvent;
    }

    /// <summary>
    /// Creates a new instance of the EnemyTrophyPanel.
    /// </summary>
    /// <param name="_item">The monster trophy</param>
    public static EnemyTrophyPanel CreateNew(MonsterHeadInteraction _item)
    {
        GameObject instanceContainer = new GameObject();
        EnemyTrophyPanel instance = (EnemyTrophyPanel)instanceContainer.AddComponent(typeof(EnemyTrophyPanel));
        instance.interaction = _item;
        instance.PopulatePanel();
        instance.RefreshPanel();

        return instance;
    }

    /// <summary>
    /// Populates the panel with content
    /// </summary>
    protected override void PopulatePanel()
    {
        SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 1 * 6.9333333333333333333333333333333f, 9.6f);
        SetBackground(background);
        spriteNumber = 1;

        // The low 10 bits hold the index within a sheet and the upper bits the sheet. Trophies on
        // sheets 14 and 15 are shown from sheets 42 and 43. For example, (14 << 10) + 5 becomes
        // (42 << 10) + 5.
        int spritenum = (interaction.item.SpriteNumber & 1023);
        if ((interaction.item.SpriteNumber & ~1023) == (14 << 10))
        {
            spritenum = spritenum | (42 << 10);
        }
        else if ((interaction.item.SpriteNumber & ~1023) == (15 << 10))
        {
            spritenum = spritenum | (43 << 10);
        }
        else
        {
            // Any other sheet copies the interaction's graphic as it is; the numbered sprite below
            // is used only when that copy is null.
            itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(interaction.Graphic, 2f, 2f);
        }
        if (itemPortrait == null)
        {
            itemPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spritenum, 2f, 2f);
        }
        AddChild(itemPortrait);
        Vector3 itemPortraitPos = new Vector3(1.5f, 5.5333333333333333333333333333333f, -0.5f);
        itemPortrait.transform.localPosition = itemPortraitPos;

        goldSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(387 + 97, 50, 416 + 97, 79), 1 * 0.96666666666666666666666666666667f, 1 * 0.96666666666666666666666666666667f);
        AddChild(goldSprite);
        goldSprite.transform.localPosition = new Vector3(itemPortrait.transform.localPosition.x + itemPortrait.Width + 0.2f, itemPortrait.transform.localPosition.y + itemPortrait.Height / 2 - goldSprite.Height / 2, -0.1f);

        goldText = TextMeshBase.CreateNew("fonts/Arial 28");
        AddChild(goldText);
        // The price is shown only for trophy types that already have a recorded value; otherwise
        // it shows "???".
        if (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.ContainsKey(interaction.item.GetType()))
        {
            goldText.Text = ((MonsterHeadItem)interaction.item).CalcValue().ToString();
        } else
        {
            goldText.Text = "???";
        }
        goldText.transform.localPosition = new Vector3(goldSprite.transform.localPosition.x + goldSprite.Width + 0.1f, goldSprite.transform.localPosition.y + goldSprite.Height / 2 + goldText.Height / 2, -0.1f);

        itemName = TextMeshBase.CreateNew("fonts/DDCalli_18");
        itemName.Text = interaction.itemName;
        itemName.Width = 1 * 5.6f;
        AddChild(itemName);
        itemName.transform.localPosition = new Vector3(Width / 2 - itemName.Width / 2, 8 * 1.0833333333333333333333333333333f, -0.2f);

        PickupHandler pick = (PickupHandler)EventManager.GetHandlerByType(typeof(PickupHandler));
        bool showSell = false;
        // Selling is offered while the exit is closed. Once it opens, at least one spawned trophy
        // must stay unsold, so the player keeps a way out. For example, with 3 spawned and 2 sold,
        // sell is hidden.
        if (!pick.trophyExit || pick.trophyExit && (pick.trophySold < pick.trophySpawned - 1))
        {
            showSell = true;
        }

        exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
        AddChild(exitText);
        exitText.Width = 1 * 5.6f;
        if (showSell)
        {
            exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("InvItemDescription_MonsterHeadPlusSell");
        } else
        {
            exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("InvItemDescription_MonsterHead");
        }
        exitText.transform.localPosition = new Vector3(1 * 0.8333333333333333333333333333333f, 5 * 1.0333333333333333333333333333333f, -1.0f);

        // Exit is offered only after the last boss is dead; its position moves depending on
        // whether the sell button shares the row.
        if (pick.trophyExit)
        {
            pickButton = PaperTextButton.CreateNew(1 * 2.75f, 1 * 1.1f, TextManager.getTextManager().GetText("UI_Exit"));
            pickButton.AddEvent(MouseEventType.mouseRelease, typeof(ItemPickupEvent), new object[] { interaction.item, interaction });
            AddChild(pickButton);
            if (showSell)
            {
                pickButton.transform.localPosition = new Vector3(3.9166666666666666f, 1 * 1.0f, -1.0f);
            }
            else
            {
                pickButton.transform.localPosition = new Vector3(1 * 2.1666666666666666666666666666667f, 2 * 1.0f, -1.0f);
            }
        }

        if (showSell)
        {
            sellButton = PaperTextButton.CreateNew(1 * 2.75f, 1 * 1.1f, TextManager.getTextManager().GetText("UI_Sell"));
            sellButton.AddEvent(MouseEventType.mouseRelease, typeof(TrophySellEvent), new object[] { interaction });
            AddChild(sellButton);
            sellButton.transform.localPosition = new Vector3(1 * 0.71666666666666666666666666666667f, 1 * 1.0f, -1.0f);
        }

        tabImageNum = interaction.SpriteNum;
    }

    /// <summary>
    /// Tab interaction prefers exit over sell, and fires only an enabled button.
    /// </summary>
    public override void PlayerInteract()
    {
        base.PlayerInteract();
        // This assumes that at least one button exists. When neither the exit nor the sell
        // condition holds, sellButton is null here.
        if (pickButton != null)
        {
            if (pickButton.ButtonEnabled)
            {
                pickButton.FireEvent(MouseEventType.mouseRelease);
            }
        } else
        {
            if (sellButton.ButtonEnabled)
            {
                sellButton.FireEvent(MouseEventType.mouseRelease);
            }
        }
    }

    /// <summary>
    /// Refreshes the panel, nothing is done right now.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }

}
