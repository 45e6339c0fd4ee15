/*
 * Builds one boss entry for the codex as sprites and text meshes stacked upward from a bottom
 * separator. The stack holds the description, then the speech with its quote backgrounds, then the
 * portrait with the location, drop item, effect icons and name beside it. CreateNew sets the boss
 * and width before PopulatePanel reads them, then calls RefreshPanel. Every position is worked out
 * from the positions and heights of elements placed earlier, so reordering steps in PopulatePanel
 * moves everything after them. MarkAsRead puts a marker on the portrait only while the entry is
 * still listed as new.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexBossPanel : CodexBasePanel
{
    protected TextMeshBase name;

    protected TextMeshBase speech;

    protected TextMeshBase description;

    protected TextMeshBase location;

    protected TextMeshBase locationHeader;

    protected DDGameObject effectObj;

    protected SpriteBase portrait;

    protected SpriteBase portraitBG;

    protected SpriteBase seperatorSprite1;

    protected SpriteBase seperatorSprite2;

    protected SpriteBase sprite;

    protected SpriteBase spriteBG;

    protected SpriteBase locationBG;

    protected SpriteBase speechBGleft;

    protected SpriteBase speechBGright;

    /// <summary>
    /// Source of every text and image in the panel; CreateNew assigns it before PopulatePanel
    /// dereferences it.
    /// </summary>
    protected EnemyBoss boss;

    /// <summary>
    /// Width must be set before PopulatePanel, because the text widths, the centred separators and
    /// the closing quote background are all derived from it.
    /// </summary>
    public static CodexBossPanel CreateNew(EnemyBoss _boss, float _width)
    {
        CodexBossPanel codexBossPanel = (new GameObject()).AddComponent(typeof(CodexBossPanel)) as CodexBossPanel;
        codexBossPanel.boss = _boss;
        codexBossPanel.Width = _width;
        codexBossPanel.PopulatePanel();
        codexBossPanel.RefreshPanel();
        return codexBossPanel;
    }

    protected override void PopulatePanel()
    {
        // Shared spacing unit; the margins below are multiples of it (0.1, 0.2, 0.4).
        float single = 0.2f;
        this.seperatorSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(2f, 379f, 292f, 395f), 9.666667f, 0.53333336f);
        base.AddChild(this.seperatorSprite2);
        // Width/2 minus half the separator's width centres it; the panel's lowest element sits at
        // y = 0.2.
        this.seperatorSprite2.transform.localPosition = new Vector3(this.Width / 2f - this.seperatorSprite2.Width / 2f, single, -0.1f);
        this.description = TextMeshBase.CreateNew("fonts/Arial 24");
        this.description.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.description.Width = this.Width;
        this.description.Text = this.boss.Description;
        base.AddChild(this.description);
        // Text is raised by its own Height on top of the separator's y plus Height, so a longer
        // description pushes every later element higher.
        this.description.transform.localPosition = new Vector3(0f, this.seperatorSprite2.transform.localPosition.y + this.seperatorSprite2.Height + this.description.Height, -0.1f);
        this.seperatorSprite1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(2f, 361f, 292f, 377f), 9.666667f, 0.53333336f);
        base.AddChild(this.seperatorSprite1);
        this.seperatorSprite1.transform.localPosition = new Vector3(this.Width / 2f - this.seperatorSprite1.Width / 2f, this.description.transform.localPosition.y, -0.1f);
        this.speech = TextMeshBase.CreateNew("fonts/Arial 24");
        this.speech.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.speech.Width = this.Width;
        this.speech.Text = this.boss.Speech;
        base.AddChild(this.speech);
        this.speech.transform.localPosition = new Vector3(0f, this.seperatorSprite1.transform.localPosition.y + this.seperatorSprite1.Height + this.speech.Height + single, -0.1f);
        this.speechBGleft = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(599f, 441f, 644f, 477f), 1.5f, 1.2f);
        base.AddChild(this.speechBGleft);
        this.speechBGleft.transform.localPosition = this.speech.transform.localPosition + new Vector3(-single, 0f, 0.01f);
        this.speechBGright = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(599f, 403f, 644f, 439f), 1.5f, 1.2f);
        base.AddChild(this.speechBGright);
        // The opening quote sits 0.2 left of the speech's upper left. This one is shifted right by
        // Width minus its own width minus 0.4 and down by the speech height plus 0.2, which places
        // it at the lower right.
        this.speechBGright.transform.localPosition = this.speech.transform.localPosition + new Vector3(this.Width - this.speechBGright.Width - single * 2f, -this.speech.Height - single, 0.01f);
        this.portrait = this.boss.GetPortrait(3f, 3f);
        base.AddChild(this.portrait);
        // From here on the layout is measured from the portrait rather than the text column, with
        // a 0.4 gap above the opening quote background.
        this.portrait.transform.localPosition = new Vector3(0f, this.speechBGleft.transform.localPosition.y + this.speechBGleft.Height + single * 2f, -0.1f);
        this.portraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(315f, 433f, 422f, 542f), 3.5666666f, 3.6333334f);
        base.AddChild(this.portraitBG);
        // Fixed offset rather than centring, tied to the 3 by 3 portrait requested above.
        this.portraitBG.transform.localPosition = this.portrait.transform.localPosition + new Vector3(-0.3f, -0.35f, -0.01f);
        this.locationBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(425f, 403f, 596f, 439f), 5.7f, 1.2f);
        base.AddChild(this.locationBG);
        this.locationBG.transform.localPosition = new Vector3(this.portrait.transform.localPosition.x + this.portrait.Width + single * 2f, this.portrait.transform.localPosition.y - single * 2f, -0.01f);
        this.location = TextMeshBase.CreateNew("fonts/PortCred_20");
        base.AddChild(this.location);
        this.location.Text = this.boss.Location;
        // Right-aligns the text 0.2 inside its background. Adding half the text's Height centres
        // it vertically, just as full Heights raise text elsewhere.
        this.location.transform.localPosition = new Vector3(this.locationBG.transform.localPosition.x + this.locationBG.Width - this.location.Width - single, this.locationBG.transform.localPosition.y + this.locationBG.Height / 2f + this.location.Height / 2f, -0.1f);
        this.locationHeader = TextMeshBase.CreateNew("fonts/PortCred_16");
        this.locationHeader.DefaultColor = new Color(0.24f, 0.12f, 0f);
        base.AddChild(this.locationHeader);
        this.locationHeader.Text = "Found:";
        this.locationHeader.transform.localPosition = new Vector3(this.locationBG.transform.localPosition.x + single, this.locationBG.transform.localPosition.y + this.locationBG.Height + this.locationHeader.Height, -0.1f);
        this.spriteBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(425f, 443f, 596f, 478f), 5.7f, 1.2f);
        base.AddChild(this.spriteBG);
        // Shares the header's y, so the drop-item background stacks directly above the "Found:"
        // header.
        this.spriteBG.transform.localPosition = new Vector3(this.locationBG.transform.localPosition.x, this.locationHeader.transform.localPosition.y, -0.01f);
        // Bosses with no drop item leave sprite null.
        if (this.boss.DropItem != null)
        {
            this.sprite = this.boss.DropItem.CreateSprite(1f, 1f);
            base.AddChild(this.sprite);
            this.sprite.transform.localPosition = new Vector3(this.spriteBG.transform.localPosition.x + single, this.spriteBG.transform.localPosition.y + this.spriteBG.Height / 2f - this.sprite.Height / 2f, -0.1f);
        }
        this.effectObj = DDGameObject.CreateNew(this.Width, 0.6666667f);
        base.AddChild(this.effectObj);
        this.boss.Effects.SetPortrait(this.effectObj, false);
        // Right-aligns the effect icons inside the drop-item background by reserving 0.7333 per
        // effect plus a 0.4 margin. With three effects they start 2.2 + 0.4 = 2.6 units left of
        // that background's right edge.
        this.effectObj.transform.localPosition = new Vector3(this.spriteBG.transform.localPosition.x + this.spriteBG.Width - boss.Effects.Count * 0.73333335f - single * 2f, this.spriteBG.transform.localPosition.y + this.spriteBG.Height / 2f - this.effectObj.Height / 2f - single / 2f, -0.6f);
        this.name = TextMeshBase.CreateNew("fonts/PortCred_20");
        this.name.DefaultColor = new Color(0.24f, 0.12f, 0f);
        this.name.Text = this.boss.CodexName;
        base.AddChild(this.name);
        this.name.transform.localPosition = new Vector3(this.spriteBG.transform.localPosition.x + single, this.spriteBG.transform.localPosition.y + this.spriteBG.Height + this.name.Height, -0.1f);
        // The name is the topmost element, so its y plus 0.2 becomes the panel Height.
        this.Height = this.name.transform.localPosition.y + single;
        this.ClearBackground();
    }

    /// <summary>
    /// Requires PopulatePanel to have created portrait. Removing the key means repeat calls add no
    /// second marker.
    /// </summary>
    public override void MarkAsRead(string _codexString)
    {
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
            DDGameObject _newSymbol = CodexBasePanel.GetNewSymbol();
            this.portrait.AddChild(_newSymbol);
            // Just above the portrait's top-left corner.
            _newSymbol.transform.localPosition = new Vector3(-0.2f, this.portrait.Height + 0.2f, -0.1f);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // Only these three meshes are normalised; location and locationHeader are not.
        this.name.NormalisePosition();
        this.speech.NormalisePosition();
        this.description.NormalisePosition();
    }
}
