/*
 * Builds and maintains the on-screen info panel for one enemy. CreateNew adds the component to a
 * new GameObject and stores the enemy. It then lays out the background, portrait, name, prediction
 * text, damage, level sprite, health bar and effect icons from that enemy, registers an
 * EnemyInfoPanelHandler and refreshes. After that, the handler drives the panel through HealthBar,
 * PredictionText and Enemy, and RefreshPanel requests a new combat prediction only while this
 * panel is on top of the panel stack. Destroy detaches the effect icons and unregisters the
 * handler.
 */
using UnityEngine;

public class EnemyInfoPanel : InfoPanelBase
{
    //------------------------------------------------------------
    //Data members
    //------------------------------------------------------------
    protected EnemyBase enemy;
    protected SpriteBase portrait;
    protected SpriteBase portraitCover;
    protected SpriteBase levelSprite;
    protected TextMeshBase nameText;
    protected TextMeshBase predictionLabelText;
    protected TextMeshBase predictionText;
    protected TextMeshBase dmgText;
    protected TextMeshBase levelText;
    protected StatBarSpriteDisplay healthBar;
    protected StatDisplay healthDisplay;
    protected StatDisplay damageDisplay;
    protected DDGameObject effectDisplay;

    protected GameEventHandler panelHandler;

    protected bool alreadyCleared;

    //------------------------------------------------------------
    //Accessor functions
    //------------------------------------------------------------
    public StatBarSpriteDisplay HealthBar
    {
        get { return healthBar; }
    }

    public StatDisplay DamageDisplay
    {
        get { return damageDisplay; }
    }

    public string PredictionText
    {
        set 
        { 
            predictionText.Text = value;
            // The text is re-centred every time it is set, using the same formula as
            // PopulatePanel, so text of any width stays centred in a 4.0666666-wide column. For
            // example, a width of 2 gives x = 2.0333333 - 1 = 1.0333333, and y rises by half the
            // text height above 7.3.
            predictionText.transform.localPosition = new Vector3((4.0666666f/2f)-(predictionText.Width/2f), 7.3f+predictionText.Height/2f, -0.5f);
        }
    }

    public EnemyBase Enemy
    {
        get { return enemy; }
    }

    //------------------------------------------------------------
    //Setup functions
    //------------------------------------------------------------
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.MouseGridEvent;
    }

    /// <summary>
    /// The order matters. The enemy must be stored before PopulatePanel, which reads it for every
    /// element. The handler is made after population because it uses HealthBar and PredictionText.
    /// It is also registered before RefreshPanel queues the prediction event.
    /// </summary>
    public static EnemyInfoPanel CreateNew(EnemyBase _enemy)
    {
        GameObject go = new GameObject();

        EnemyInfoPanel panel = (EnemyInfoPanel)go.AddComponent(typeof(EnemyInfoPanel));

        panel.enemy = _enemy;

        panel.PopulatePanel();

        panel.panelHandler = new EnemyInfoPanelHandler(panel);
        EventManager.AddHandler(panel.panelHandler);

        panel.RefreshPanel();

        return panel;
    }
    #region PANELPOPULATION
    /// <summary>
    /// add components to the panel
    /// </summary>
    protected override void PopulatePanel()
    {
        SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x7408, 6.933333333f, 9.6f);
        SetBackground(background);
        spriteNumber = 0x8;
     
        //enemy sprite (should be this high up in the hierarchy I think, so I'm doing it separately)
        portrait = enemy.GetPortrait(6f * 4f / 9f, 6f * 4f / 9f);
        this.AddChild(portrait);
        portrait.transform.localPosition = new Vector3(8.4f * 4f / 9f, 13.2f * 4f / 9f, -0.5f);
        // The cover sits at depth -0.6 against the portrait's -0.5, so the two never share a
        // depth.
        portraitCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841, 744, 958, 842), 3.9f, 7.35f * 4f / 9f);
        this.AddChild(portraitCover);
        portraitCover.transform.localPosition = new Vector3(6.9f * 4f / 9f, 5.4333334f, -0.6f);

        //name
        nameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        nameText.Width = 10;
        nameText.Text = "!#0.24,0.12,0#!" + enemy.Name ;
        AddChild(nameText);
        // The width is fixed at 10 before the text is set, so the centring on the panel width uses
        // a known width: x = Width/2 - 5.
        nameText.transform.localPosition = new Vector3((this.Width / 2f) - (nameText.Width / 2f), 9.266666f, -0.5f);

        //predictions (hardcoded because doesn't match up with enemy combat)
        predictionLabelText = TextMeshBase.CreateNew("fonts/DDCalli_15");
        predictionLabelText.Text = textManager.GetText("UI_CombatPrediction_Label");
        AddChild(predictionLabelText);
        predictionLabelText.transform.localPosition = new Vector3((4.0666666f / 2f) - (predictionLabelText.Width / 2f), 8.2f + predictionLabelText.Height / 2f, -0.5f);

        predictionText = TextMeshBase.CreateNew("fonts/DDCalli_15");
        // It starts as the same SAFE text that EnemyInfoPanelHandler.ClearPredictionText uses as
        // its default first line.
        predictionText.Text = textManager.GetText("UI_CombatPrediction_SAFE");
        AddChild(predictionText);
        predictionText.transform.localPosition = new Vector3((4.0666666f / 2f) - (predictionText.Width / 2f), 7.3f + predictionText.Height / 2f, -0.5f);

        //damage
        dmgText = TextMeshBase.CreateNew("fonts/DDCalli_24");
        AddChild(dmgText);
        dmgText.Text = "!#0.24,0.12,0#!" + enemy.Damage.ToString();
        dmgText.transform.localPosition = new Vector3(2.4666667f - (dmgText.Width / 2f), 6.4f, -0.5f);

        //level
        SetLevelSprite();

        //healthbar
        SpriteBase barBack = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 76, 992, 100), 5f, 0.8f);
        SpriteBase barFill = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 76, 992, 100), 5f, 0.8f);
        SpriteBase barHover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 103, 992, 127), 5f, 0.8f);
        barFill.SetColor(new Color(0.8f, 0, 0));
        // The bar spans 0 to HealthMax and starts at the enemy's current health.
        // EnemyInfoPanelHandler later sets CurrentValue, PreviewValue and custom markers on it,
        // and animates it through AnimLoseHealthBarEvent.
        healthBar = StatBarSpriteDisplay.CreateNew(enemy.HealthMax, enemy.Health, 5f, 0.8f, barBack, barFill, barHover, null, true, true, false);
        healthBar.CurrentValue = enemy.Health;
        AddChild(healthBar);
        healthBar.transform.localPosition = new Vector3(1.7333333f, 4.6f, -0.1f);
        healthBar.HoverPreviewNumber = true;
        healthBar.AdjustableMaximum = true;

        //effect icons
        SetEffects();

        tabImageNum = enemy.SpriteNum;
        tabImageHue = enemy.HueShift;
    }

    /// <summary>
    /// set up the level sprite
    /// </summary>
    public virtual void SetLevelSprite()
    {
        // Only levels 1 to 10 get a sprite, numbered 0x8000 OR (Level-1); for example, level 3
        // gives 0x8002. For any other level, no sprite is added and levelSprite stays null.
        if (enemy.Level < 11 && enemy.Level > 0)
        {
            levelSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x8000 | (enemy.Level - 1), 1f, 0.73333333f);
            AddChild(levelSprite);
            levelSprite.transform.localPosition = new Vector3(3.6333334f, 5.733333f, -0.7f);
        }
    }

    public virtual void SetEffects()
    {
        //purge effects
        enemy.Effects.ClearPortrait();

        effectDisplay = DDGameObject.CreateNew(5.5f, 3.8666666f);
        effectDisplay.FixedExtents = true;
        AddChild(effectDisplay);
        // The display is moved down by its own height from 4.333333, so the icon area hangs below
        // that line.
        effectDisplay.transform.localPosition = new Vector3(1f, 4.333333f - effectDisplay.Height, -0.1f);
        enemy.Effects.SetPortrait(effectDisplay, true);
    }
    #endregion
    //------------------------------------------------------------
    //Logic functions
    //------------------------------------------------------------
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        //player predicton
        if (GameManager.interfaceManager.PanelStack.CurrentPanel == this)
        {
            EventManager.AddEvent(new EnemyPredictionEvent(GameManager.player, enemy));
        }
    }

    //so that effects can be unparented safely
    public override void Destroy()
    {
        // Clearing happens only when the enemy's effects are still bound to this panel's display.
        // If another panel has since rebound them, that binding is left alone.
        if (enemy.Effects.Portrait == effectDisplay)
        {
            enemy.Effects.ClearPortrait();
        }
        // The handler is removed before the base destroy, so its event methods stop being called
        // for this panel.
        EventManager.RemoveHandler(panelHandler);
        base.Destroy();
    }
}//end of EnemyInfoPanel class
