/*
 * Builds a codex entry panel for one glyph. CreateNew adds the component to a fresh GameObject,
 * stores the glyph and width, then runs PopulatePanel and RefreshPanel in that order.
 * PopulatePanel stacks its children upward from y = 0, placing each one relative to an element
 * already laid out: the description text, the portrait and its frame, an effects strip, the name
 * and its background, the glyph sprite, the mana line and the explanation. MarkAsRead clears the
 * glyph's new flag in the shared InfoCarrier list and puts a marker on the portrait.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexGlyphPanel : CodexBasePanel
{
    protected TextMeshBase name;
    protected TextMeshBase desc;
    protected TextMeshBase explain;
    protected TextMeshBase mana;
    protected SpriteBase portrait;
    protected SpriteBase sprite;
    protected SpriteBase portraitBG;
    protected SpriteBase nameBG;
    protected SpriteBase EffectsBG;

    /// <summary>
    /// Glyph shown by the panel. It must be set before PopulatePanel, which reads its texts, sprite
    /// name, cost and effect lists.
    /// </summary>
    protected GlyphItem item;

    public CodexGlyphPanel() : base()
    {

    }

    public static CodexGlyphPanel CreateNew(GlyphItem _item, float _width)
    {
        GameObject go = new GameObject();
        CodexGlyphPanel panel = (CodexGlyphPanel)go.AddComponent(typeof(CodexGlyphPanel));
        panel.item = _item;
        panel.Width = _width;

        // PopulatePanel needs item and Width already set. RefreshPanel normalises the name and
        // desc text meshes, which only PopulatePanel creates, so these calls must run in this
        // order.
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        // Spacing unit for the whole layout. Y grows upward, so each element is placed above the
        // one it is measured from.
        float buffer = 0.2f;
        float offset = 0f;

        desc = TextMeshBase.CreateNew("fonts/Arial 24");
        desc.DefaultColor = new Color(0.24f, .12f, 0f);
        desc.Width = Width;
        desc.Text = item.Description + "\n\n" + item.LongDescription;
        this.AddChild(desc);
        // Placing the text at buffer plus its own height keeps it clear of y = 0. For a text 1.0
        // high the y is 1.2.
        desc.transform.localPosition = new Vector3(0, offset + buffer + desc.Height, -0.1f);

        portrait = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Codex/Glyphs/" + item.SpriteName,
            new Vector4(0, 0, 90, 90), 3f, 3f);
        this.AddChild(portrait);
        // The portrait sits two buffers (0.4) above the description's y, so a taller description
        // pushes it up.
        portrait.transform.localPosition = new Vector3(0, desc.transform.localPosition.y + buffer + buffer, -0.1f);

        portraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            new Vector4(317, 322, 422, 428), 3.5f, 106f/30f);
        this.AddChild(portraitBG);
        portraitBG.transform.localPosition = portrait.transform.localPosition + new Vector3(-0.15f * 2f, -0.25f, -0.01f);

        // Added effects take priority. The removed-effects strip is drawn only when the glyph has
        // no added effects, and the plain strip only when it has neither.
        if (item.AddedEffects.Count > 0)
        {
            EffectsBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                new Vector4(424, 321, 609, 354), 6f, 33f/30f);
            this.AddChild(EffectsBG);
            EffectsBG.transform.localPosition = portrait.transform.localPosition + new Vector3(buffer + portrait.Width, -0.35f, 0);

            SpriteBase plus = 
                SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                        new Vector4(578, 267, 595, 284), 17f/30f, 17f/30f);

            EffectsBG.AddChild(plus);
            plus.transform.localPosition = new Vector3(3.4666667f, 0.3f, 0);

            // Holder half the panel wide that receives the effects portrait. ClearPortrait runs
            // first so the effects drop any earlier portrait before they are attached here.
            DDGameObject clone = DDGameObject.CreateNew(Width/2, 20f/30f);
            item.AddedEffects.ClearPortrait();
            item.AddedEffects.SetPortrait(clone, false);
            this.AddChild(clone);
            clone.transform.localPosition = EffectsBG.transform.localPosition + 
                new Vector3(124f/30f, 0.2f, -0.5f);
        }
        else if (item.RemovedEffects.Count > 0)
        {
            EffectsBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                new Vector4(424, 321, 609, 354), 6f, 33f / 30f);
            this.AddChild(EffectsBG);
            EffectsBG.transform.localPosition = portrait.transform.localPosition + new Vector3(buffer + portrait.Width, -0.35f, 0);

            // Same layout as the added-effects branch, but the icon comes from a different atlas
            // rectangle.
            SpriteBase plus =
                SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                        new Vector4(559, 267, 576, 284), 17f / 30f, 17f / 30f);

            EffectsBG.AddChild(plus);
            plus.transform.localPosition = new Vector3(3.4666667f, 0.3f, 0);

            DDGameObject clone = DDGameObject.CreateNew(Width/2, 20f/30f);
            item.RemovedEffects.ClearPortrait();
            item.RemovedEffects.SetPortrait(clone, false);
            this.AddChild(clone);
            clone.transform.localPosition = EffectsBG.transform.localPosition +
                new Vector3(124f / 30f, 0.2f, -0.5f);
        }
        else
        {
            // With no effects at all, only the background strip is drawn, from another atlas
            // rectangle, and no icon or effects holder is created.
            EffectsBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
                new Vector4(424, 287, 609, 320), 6f, 33f / 30f);
            this.AddChild(EffectsBG);
            EffectsBG.transform.localPosition = portrait.transform.localPosition + new Vector3(buffer + portrait.Width, -0.35f, 0);
        }

        name = TextMeshBase.CreateNew("fonts/PortCred_20");
        name.Text = item.Name;
        this.AddChild(name);
        // The name starts three buffers to the right of the portrait's width and sits 0.1 below
        // the portrait's top edge.
        name.transform.localPosition = new Vector3(portrait.Width + buffer * 3, portrait.transform.localPosition.y + portrait.Height - buffer / 2, -0.1f);
 
        nameBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas",
            new Vector4(424, 356, 609, 400), 6f, 44f/ 30f);
        this.AddChild(nameBG);
        // The background moves two buffers left and down by half the name height plus half its own
        // height, which centres it under the name.
        nameBG.transform.localPosition = name.transform.localPosition + 
            new Vector3(-buffer*2, -(name.Height/2) - (nameBG.Height / 2), 0.01f);

        sprite = item.CreateSprite(1, 1);
        this.AddChild(sprite);
        // Right-aligned two buffers in from the panel edge and vertically centred on the name
        // background: y = nameBG.y + nameBG.Height/2 - sprite.Height/2.
        sprite.transform.localPosition = new Vector3(Width - buffer * 2 - sprite.Width,
            nameBG.transform.localPosition.y + (nameBG.Height/2) - (sprite.Height / 2), -0.1f);

        mana = TextMeshBase.CreateNew("fonts/Arial 24");
        mana.DefaultColor = new Color(0.24f, .12f, 0f);
        mana.Width = Width - portrait.Width - buffer;
        // The inline tag between the label and the cost stays in the text exactly as written.
        mana.Text = this.textManager.GetText("Codex_ManaCost") + " !#b_paper#!" + item.ManaCost;
        // This is an exact type comparison, so only BloodPowerGlyph itself gets the health cost
        // label, not a subclass. That label replaces the whole mana line, including the number.
        if (item.GetType() == typeof(BloodPowerGlyph))
        {
            mana.Text = this.textManager.GetText("Codex_HealthCost");
        }

        this.AddChild(mana);
        mana.transform.localPosition = new Vector3(portrait.transform.localPosition.x + portrait.Width + buffer * 2,
            nameBG.transform.localPosition.y, -0.1f);

        explain = TextMeshBase.CreateNew("fonts/Arial 24");
        explain.DefaultColor = new Color(0.24f, .12f, 0f);
        explain.Width = Width - portrait.Width - buffer;
        explain.Text = item.Explanation;
        this.AddChild(explain);
        // Placed in the same column as the mana line, below it by mana.Height plus 0.1.
        explain.transform.localPosition = new Vector3(portrait.transform.localPosition.x + portrait.Width + buffer * 2,
            mana.transform.localPosition.y - mana.Height - 0.1f, -0.1f);

        // Panel height ends one buffer above the portrait's top edge.
        Height = portrait.transform.localPosition.y + portrait.Height + buffer;

        ClearBackground();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        name.NormalisePosition();
        desc.NormalisePosition();
    }

    public override void MarkAsRead(string _codexString)
    {
        // The symbol is added only while the key is still listed as new. Later calls for the same
        // key remove nothing and add no second symbol.
        if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
        {
            InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);

            DDGameObject symbol = CodexBasePanel.GetNewSymbol();
            this.portrait.AddChild(symbol);
            // Placed 0.2 left of and 0.2 above the portrait's top-left corner. It is a child of
            // the portrait, so it moves with it.
            symbol.transform.localPosition = new Vector3(-0.2f, portrait.Height + 0.2f, -0.1f);
        }
    }
}
