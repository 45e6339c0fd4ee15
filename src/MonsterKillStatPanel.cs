/*
 * Builds a score panel with two animated lists. The event log lists a row for each enemy, item,
 * god and level gain in the score data. The earnings list shows gold rewards, but only when the
 * player survived a value dungeon. The panel then lays out a paper background and bordered boxes
 * around both lists, and adds the computed bonus to the loot data's gold total before storing the
 * loot data back on InfoCarrier. The level list is chained to the loot list and started. Update
 * slides the panel vertically with the mouse whenever its content is taller than the default
 * height.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MonsterKillStatPanel : InfoPanelBase {
    protected LootData lootData;
    protected ScoreData scoreData;
    protected AnimatedItemList levelList;
    protected AnimatedItemList lootList;
    protected TextMeshBase goldText;
    /// <summary>
    /// Sum of the two default section heights, set in PopulatePanel. Update compares Height against
    /// it to decide whether the panel scrolls.
    /// </summary>
    protected float smallHeight;
    public MonsterKillStatPanel() {
    }
    protected override void SetupDDGameObject() {
        base.SetupDDGameObject();
        // Set after the base setup, so it replaces whatever removal mode the base assigned.
        this.RemoveOn = RemoveOnEnum.Never;
    }
    /// <summary>
    /// The three fields must be assigned before PopulatePanel, because it reads scoreData, lootData
    /// and goldText while building rows.
    /// </summary>
    public static MonsterKillStatPanel CreateNew(ScoreData _scoreData, LootData _lootData, TextMeshBase _goldText) {
        GameObject gameObject = new GameObject();
        MonsterKillStatPanel monsterKillStatPanel = (MonsterKillStatPanel)gameObject.AddComponent(typeof(MonsterKillStatPanel));
        monsterKillStatPanel.scoreData = _scoreData;
        monsterKillStatPanel.lootData = _lootData;
        monsterKillStatPanel.goldText = _goldText;
        monsterKillStatPanel.PopulatePanel();
        monsterKillStatPanel.Visible = true;
        monsterKillStatPanel.RefreshPanel();
        return monsterKillStatPanel;
    }
    /// <summary>
    /// Besides building the layout, this adds bonusGold to lootData.goldTotal and stores lootData
    /// on InfoCarrier, so each call adds the bonus again.
    /// </summary>
    protected override void PopulatePanel() {
        Color color = new Color(1f, 0.8f, 0.596078455f);
        this.levelList = AnimatedItemList.CreateNew();
        this.AddChild(this.levelList);
        this.levelList.Width = 14.666667f;
        // One activity entry can carry any mix of enemy, item, god and level gain. Each non-null
        // part adds its own row, in that order.
        using (List<ActivityListStruct>.Enumerator enumerator = this.scoreData.activityList.GetEnumerator()) {
            while (enumerator.MoveNext()) {
                ActivityListStruct activity = enumerator.Current;
                if (activity.enemy != null) {
                    SpriteBase enemySprite = activity.enemy.GetSprite(1f, 1f);
                    // Subtraction binds tighter than |, so Level - 1 is ORed into the base number.
                    // The half-size badge is attached to the enemy sprite at a z offset of -0.3.
                    SpriteBase enemyLevelSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(7168 | activity.enemy.Level - 1, 0.5f, 0.5f);
                    enemySprite.AddChild(enemyLevelSprite);
                    enemyLevelSprite.transform.localPosition = new Vector3(0f, 0f, -0.3f);
                    SpriteBase enemyFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(889f, 178f, 919f, 208f), 1f, 1f);
                    enemyFrame.AddChild(enemySprite);
                    enemySprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.levelList.AddItem(enemyFrame, "!#w#!" + activity.enemy.Name, AnimatedListAnimTypeEnum.enemy);
                }
                // IsSubclassOf is strict: items whose type derives from MonsterHeadItem are
                // skipped, but an item whose type is exactly MonsterHeadItem is still listed.
                if (activity.item != null && !activity.item.GetType().IsSubclassOf(typeof(MonsterHeadItem))) {
                    SpriteBase itemSprite = activity.item.CreateSprite(1f, 1f);
                    SpriteBase itemFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    itemFrame.AddChild(itemSprite);
                    itemSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.levelList.AddItem(itemFrame, "!#w#!" + activity.item.Name, AnimatedListAnimTypeEnum.item);
                }
                if (activity.god != null) {
                    SpriteBase godSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(activity.god.SpriteNumber, 1f, 1f);
                    SpriteBase godFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    godFrame.AddChild(godSprite);
                    godSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.levelList.AddItem(godFrame, "!#w#!" + activity.god.Name, AnimatedListAnimTypeEnum.god);
                }
                if (activity.levelUp > 0) {
                    int levels = activity.levelUp;
                    // The shown gain is capped at 10, so a levelUp of 12 is listed as 10. The
                    // capped value also selects the number sprite through levels - 1.
                    if (levels > 10) {
                        levels = 10;
                    }
                    SpriteBase levelFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(2f, 2f, 3f, 3f), 1f, 1.0666667f);
                    SpriteBase levelNumberSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(64512 | levels - 1, 0.93333334f, 1.33333337f);
                    levelFrame.AddChild(levelNumberSprite);
                    // Centres the number sprite inside its frame on both axes.
                    levelNumberSprite.transform.localPosition = new Vector3(levelFrame.Width / 2f - levelNumberSprite.Width / 2f, levelFrame.Height / 2f - levelNumberSprite.Height / 2f, -0.01f);
                    this.levelList.AddItem(levelFrame, "!#w#!" + this.textManager.GetText("ScoreScreen_level") + levels, AnimatedListAnimTypeEnum.level);
                }
            }
        }
        this.lootList = AnimatedItemList.CreateNew();
        this.AddChild(this.lootList);
        this.lootList.Width = 9.333333f;
        int bonusGold = 0;
        // Earnings rows exist only for a value dungeon the player survived. Otherwise the loot
        // list stays empty and bonusGold stays 0.
        if (InfoCarrier.GetInfoCarrier().IsValueDungeon && this.scoreData.survival) {
            InventoryItem potionItem = null;
            if (this.lootData.goldPocket > 0) {
                SpriteBase goldSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 1f, 1f);
                SpriteBase goldFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                goldFrame.AddChild(goldSprite);
                goldSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                // Each gold row passes UIIncreaseGoldTextValue with the gold text and the amount,
                // so the list can act on the gold display for that row.
                this.lootList.AddItem(goldFrame, string.Format(this.textManager.GetText("ScoreScreen_goldPocket"), this.lootData.goldPocket), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                {
                    this.goldText,
                    this.lootData.goldPocket
                });
            }
            if (this.lootData.loot.Count > 0) {
                using (List<InventoryItem>.Enumerator lootEnumerator = this.lootData.loot.GetEnumerator()) {
                    while (lootEnumerator.MoveNext()) {
                        InventoryItem lootItem = lootEnumerator.Current;
                        // Potions add their full Value, and only the last potion seen is kept for
                        // the row added near the end of the victory branch. Other items not taken
                        // from the locker add half their Value, floored: a Value of 7 adds 3.
                        if ((lootItem.ItemType & InventoryItemType.Potion) > InventoryItemType.None) {
                            bonusGold += lootItem.Value;
                            potionItem = lootItem;
                        }
                        else {
                            if (!lootItem.FromLocker) {
                                bonusGold += Mathf.FloorToInt(lootItem.Value / 2f);
                                // Items worth less than 2 floor to 0 and get no row.
                                if (Mathf.FloorToInt(lootItem.Value / 2f) > 0) {
                                    SpriteBase soldSprite = lootItem.CreateSprite(1f, 1f);
                                    SpriteBase soldFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                                    soldFrame.AddChild(soldSprite);
                                    soldSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                                    this.lootList.AddItem(soldFrame, string.Format(this.textManager.GetText("ScoreScreen_itemSold"), lootItem.Name, Mathf.FloorToInt(lootItem.Value / 2f)), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                                    {
                                        this.goldText,
                                        Mathf.FloorToInt(lootItem.Value / 2f)
                                    });
                                }
                            }
                        }
                    }
                }
            }
            bonusGold = 0;
            if (this.scoreData.victory) {
                int classCount = 18;
                int halfClassCount = classCount / 2;
                int extraGold = 0;
                bool firstClassWin = false;
                // This counts as a first win with the class when the class is not yet in
                // VictoryClasses and the dungeon allows a class bonus. It pays 50 and sets
                // firstClassWin, which gates both milestone rewards below.
                if (!InfoCarrier.GetInfoCarrier().VictoryClasses.Contains(InfoCarrier.GetInfoCarrier().ClassChoice) && GameManager.dungeon.AllowClassBonus) {
                    bonusGold = 50;
                    firstClassWin = true;
                    PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().ClassChoice);
                    SpriteBase classSprite = playerClass.GetSprite();
                    SpriteBase classFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    classFrame.AddChild(classSprite);
                    classSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.lootList.AddItem(classFrame, string.Format(this.textManager.GetText("ScoreScreen_firstClassWin"), playerClass.Name, 50), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                    {
                        this.goldText,
                        50
                    });
                }
                // An accolade pays its Score only when its flag is set in AvailableAccolades and
                // not yet set in VictoryAccolades.
                foreach (AccoladeBase accolade in this.scoreData.accolades) {
                    if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) != AccoladesEnum.None && (InfoCarrier.GetInfoCarrier().VictoryAccolades & accolade.FlagEnum) == AccoladesEnum.None) {
                        bonusGold += accolade.Score;
                        SpriteBase accoladeSprite = accolade.GetSprite();
                        SpriteBase accoladeFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                        accoladeFrame.AddChild(accoladeSprite);
                        accoladeSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                        this.lootList.AddItem(accoladeFrame, string.Format(this.textManager.GetText("ScoreScreen_firstClassWin"), accolade.Name, accolade.Score), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                        {
                            this.goldText,
                            accolade.Score
                        });
                    }
                }
                // Count + 1 includes the class just won. With 18 classes, 8 earlier wins plus this
                // one reach the half milestone of 9 (200 gold), and 17 plus this one reach 18 (500
                // gold).
                if (firstClassWin && InfoCarrier.GetInfoCarrier().VictoryClasses.Count + 1 == halfClassCount) {
                    extraGold = 200;
                    bonusGold += extraGold;
                    SpriteBase halfGoldSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 1f, 1f);
                    SpriteBase halfGoldFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    halfGoldFrame.AddChild(halfGoldSprite);
                    halfGoldSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.lootList.AddItem(halfGoldFrame, this.textManager.GetText("ScoreScreen_halfClassWin"), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                    {
                        this.goldText,
                        200
                    });
                }
                if (firstClassWin && InfoCarrier.GetInfoCarrier().VictoryClasses.Count + 1 == classCount) {
                    extraGold = 500;
                    bonusGold += extraGold;
                    SpriteBase fullGoldSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 1f, 1f);
                    SpriteBase fullGoldFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    fullGoldFrame.AddChild(fullGoldSprite);
                    fullGoldSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.lootList.AddItem(fullGoldFrame, this.textManager.GetText("ScoreScreen_fullClassWin"), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                    {
                        this.goldText,
                        500
                    });
                }
                bool hasViciousToken = false;
                // extraGold restarts at 0 because the milestone gold was already added to
                // bonusGold above.
                extraGold = 0;
                foreach (BuildingSlot preparation in InfoCarrier.GetInfoCarrier().Preparations) {
                    // Exact type comparison, so subclasses of ViciousToken do not match. Each
                    // matching preparation adds 300 and its own row.
                    if (preparation.GetType() == typeof(ViciousToken)) {
                        hasViciousToken = true;
                        extraGold += 300;
                        SpriteBase tokenSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(preparation.GetSpriteNumber(), 1f, 1f, preparation.GetHueShift());
                        SpriteBase tokenFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                        tokenFrame.AddChild(tokenSprite);
                        tokenSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                        this.lootList.AddItem(tokenFrame, this.textManager.GetText("ScoreScreen_ViciousTokenWin"), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                        {
                            this.goldText,
                            300
                        });
                    }
                }
                if (this.scoreData.difficulty == Difficulty.Vicious) {
                    extraGold += 200;
                    SpriteBase viciousSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 1f, 1f);
                    SpriteBase viciousFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    viciousFrame.AddChild(viciousSprite);
                    viciousSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.lootList.AddItem(viciousFrame, this.textManager.GetText("ScoreScreen_ViciousWin"), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                    {
                        this.goldText,
                        200
                    });
                }
                // Token and difficulty gold reach bonusGold together here. For example, two tokens
                // on Vicious give 300 + 300 + 200 = 800.
                if (this.scoreData.difficulty == Difficulty.Vicious || hasViciousToken) {
                    bonusGold += extraGold;
                }
                // The potion row shows the full Value of the last potion found in the loot.
                if (potionItem != null) {
                    SpriteBase potionSprite = potionItem.CreateSprite(1f, 1f);
                    SpriteBase potionFrame = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(922f, 178f, 952f, 208f), 1f, 1f);
                    potionFrame.AddChild(potionSprite);
                    potionSprite.transform.localPosition = new Vector3(0f, 0f, -0.01f);
                    this.lootList.AddItem(potionFrame, string.Format(this.textManager.GetText("ScoreScreen_itemSold"), potionItem.Name, potionItem.Value), AnimatedListAnimTypeEnum.gold, typeof(UIIncreaseGoldTextValue), new object[]
                    {
                        this.goldText,
                        potionItem.Value
                    });
                }
            }
        }
        // Writes the bonus into the run's gold total and hands the loot data back to InfoCarrier.
        this.lootData.goldTotal += bonusGold;
        InfoCarrier.GetInfoCarrier().LootData = this.lootData;
        // Links the loot list to follow the level list; only levelList is started below.
        this.levelList.NextList = this.lootList;
        float eventLogHeight = 12.166667f;
        float earningHeight = 4.5f;
        // smallHeight holds the default total of 16.666667. Each section then grows to its list
        // height plus 1.5, so a level list 14 high makes the event log section 15.5.
        this.smallHeight = eventLogHeight + earningHeight;
        eventLogHeight = Mathf.Max(eventLogHeight, this.levelList.Height + 1.5f);
        earningHeight = Mathf.Max(earningHeight, this.lootList.Height + 1.5f);
        float totalHeight = eventLogHeight + earningHeight;
        SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(15.333333f, totalHeight, 2);
        this.SetBackground(background);
        // The border takes the background's size and is offset 0.2 right and 0.2 down.
        SpriteBase border = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas", new Vector4(645f, 192f, 723f, 270f), background.Width, background.Height, 26, 26, false);
        this.AddChild(border);
        border.transform.localPosition = new Vector3(0.2f, -0.2f, 0.1f);
        SpriteBase eventLogPanel = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 1f, 230f, 55f), this.levelList.Width + 0.2f, this.levelList.Height + 1.4f, 12, 12, 26, 26);
        this.AddChild(eventLogPanel);
        // The event log box is centred horizontally, 0.4 below the panel's top.
        eventLogPanel.transform.localPosition = new Vector3(this.Width / 2f - eventLogPanel.Width / 2f, this.Height - eventLogPanel.Height - 0.4f, -0.05f);
        TextMeshBase eventLogTitle = TextMeshBase.CreateNew("fonts/DDcalli_18");
        eventLogTitle.DefaultColor = color;
        eventLogTitle.Text = this.textManager.GetText("ScoreScreen_EventLog");
        this.AddChild(eventLogTitle);
        eventLogTitle.transform.localPosition = new Vector3(eventLogPanel.transform.localPosition.x + 0.3f, eventLogPanel.transform.localPosition.y + eventLogPanel.Height - 0.25f, -0.1f);
        SpriteBase earningPanel = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 1f, 230f, 55f), this.lootList.Width + 0.2f, this.lootList.Height + 1.4f, 12, 12, 26, 26);
        this.AddChild(earningPanel);
        // The earnings box is right-aligned 0.2 from the edge, with its top at earningHeight.
        earningPanel.transform.localPosition = new Vector3(this.Width - earningPanel.Width - 0.2f, earningHeight - earningPanel.Height, -0.05f);
        TextMeshBase earningTitle = TextMeshBase.CreateNew("fonts/DDcalli_18");
        earningTitle.DefaultColor = color;
        earningTitle.Text = this.textManager.GetText("ScoreScreen_Earning");
        this.AddChild(earningTitle);
        earningTitle.transform.localPosition = new Vector3(earningPanel.transform.localPosition.x + 0.3f, earningPanel.transform.localPosition.y + earningPanel.Height - 0.25f, -0.1f);
        this.levelList.transform.localPosition = new Vector3(this.Width / 2f - this.levelList.Width / 2f + 0.2f, this.Height - 1.4f, -0.1f);
        // Aligns the loot list's right edge with the level list's right edge.
        this.lootList.transform.localPosition = new Vector3(this.levelList.transform.localPosition.x + this.levelList.Width - this.lootList.Width + 0.2f, earningHeight - 1f, -0.1f);
        if (this.levelList != null) {
            this.levelList.Play();
        }
        SpriteBase stamp = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(107f, 272f, 275f, 440f), 5.6f, 5.6f);
        this.AddChild(stamp);
        // The stamp sits just left of the earnings box, with their tops aligned.
        stamp.transform.localPosition = new Vector3(earningPanel.transform.localPosition.x - stamp.Width, earningPanel.transform.localPosition.y + earningPanel.Height - stamp.Height, -0.1f);
        // Vertical space between the top of the earnings box and the bottom of the event log box.
        // When it exceeds 2.4, it is filled with a half-transparent panel of random symbol rows.
        float gapHeight = eventLogPanel.transform.localPosition.y - (earningPanel.transform.localPosition.y + earningPanel.Height);
        float rowHeight = 1.1f;
        if (gapHeight > 2.4f) {
            // Snaps the gap to whole rows plus 1.4. For example, a gap of 5 gives floor(3.6 / 1.1)
            // = 3 rows and a panel 4.7 high.
            int rowCount = Mathf.FloorToInt((gapHeight - 1.4f) / rowHeight);
            gapHeight = rowCount * rowHeight + 1.4f;
            SpriteBase adminPanel = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/BPanelSheet01", new Vector4(202f, 1f, 230f, 55f), eventLogPanel.Width, gapHeight, 12, 12, 26, 26);
            this.AddChild(adminPanel);
            adminPanel.SetColor(new Color(1f, 1f, 1f, 0.5f));
            adminPanel.transform.localPosition = new Vector3(eventLogPanel.transform.localPosition.x, eventLogPanel.LocalPosition.y - adminPanel.Height, -0.05f);
            TextMeshBase adminTitle = TextMeshBase.CreateNew("fonts/DDcalli_18");
            adminTitle.DefaultColor = color;
            adminTitle.Text = "For Administrative Use Only:";
            this.AddChild(adminTitle);
            adminTitle.transform.localPosition = new Vector3(adminPanel.transform.localPosition.x + 0.3f, adminPanel.transform.localPosition.y + adminPanel.Height - 0.25f, -0.1f);
            int symbolIndex = 0;
            bool gapPlaced = false;
            for (int i = 0; i < rowCount; i++) {
                gapPlaced = false;
                // Columns continue while j < (width - 1) / 1.1, so a width of 12 gives 10 columns.
                for (int j = 0; j < (adminPanel.Width - 1f) / rowHeight; j++) {
                    // Integer Random.Range excludes its upper bound, so symbolIndex runs from 0 to
                    // 5.
                    symbolIndex = UnityEngine.Random.Range(0, 6);
                    SpriteBase symbol = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((int)(16L << 12 | (long)symbolIndex), 1f, 1f);
                    adminPanel.AddChild(symbol);
                    float alpha = 0.5f;
                    // A row gets at most one blank, only in columns 3 to 9, each eligible column
                    // with a 1 in 5 chance. The blank symbol is still created but drawn fully
                    // transparent.
                    if (!gapPlaced && j > 2 && j < 10 && UnityEngine.Random.Range(0, 5) < 1f) {
                        alpha = 0f;
                        gapPlaced = true;
                    }
                    symbol.SetColor(new Color(1f, 1f, 1f, alpha));
                    // Rows start 1 + rowHeight below the panel's top and step down by rowHeight;
                    // columns step right from 0.3.
                    symbol.transform.localPosition = new Vector3(0.3f + j * rowHeight, adminPanel.Height - 1f - rowHeight - i * rowHeight, -0.1f);
                }
            }
        }
    }
    /// <summary>
    /// Scrolls only when the content is taller than smallHeight. Mouse world y is clamped to 0–17.8
    /// and mapped linearly to an offset running from 0 down to the full overflow. With Height 20
    /// the overflow is about 3.33, so a mouse y of 8.9 gives an offset of about -1.67.
    /// </summary>
    public void Update() {
        if (this.Height > this.smallHeight) {
            float overflow = this.Height - this.smallHeight;
            float y = Camera.mainCamera.ScreenToWorldPoint(Input.mousePosition).y;
            float clampedY = Mathf.Max(0f, y);
            y = Mathf.Min(17.8f, clampedY);
            base.transform.localPosition = new Vector3(0f, -(overflow / 17.8f) * y, 0f);
        }
    }
}
