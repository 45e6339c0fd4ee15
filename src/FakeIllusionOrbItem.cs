/*
 * Orb that gives its holder a MagicResistEffect. Using it consumes the orb, spawns an IllusionNaga
 * at the owner's level in the first free neighbouring cell, blinks there and shows a speech
 * bubble.
 */
using System;
using UnityEngine;

public class FakeIllusionOrbItem : InventoryItem
{
    public FakeIllusionOrbItem()
        : base(25, 10, TextManager.getTextManager().GetText("InvItemName_IllusionOrb"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable)
    {
        showCodex = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_FakeIllusionOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_IllusionOrb");
        hueShift = 0.83f;
        SetAllSpriteNumbers(9226);
        usable = true;
        useType = InventoryItemUseInfo.Player;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Resist strength is 10 with GameManager.player's MaxResistance. Removal builds a fresh
        // instance with the same arguments.
        MagicResistEffect magicResistEffect = new MagicResistEffect(_player.Effects, 10f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), magicResistEffect);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        MagicResistEffect magicResistEffect = new MagicResistEffect(_player.Effects, 10f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magicResistEffect);
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        // The orb's removal is queued before the spawn events.
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        Type _enemyType = typeof(IllusionNaga);
        GridPos _gridPos = new GridPos();
        // Cell search order: x runs -1..1 within each row from y = -1 to 1, and the owner's own
        // cell (0,0) is skipped. So the first cell tried is (-1,-1), then (0,-1), (1,-1), (-1,0),
        // (1,0) and so on.
        int _x = -2;
        int _y = -1;
        bool spawn = false;
        while (!spawn && _y < 2)
        {
            _x++;
            if (_x == 2)
            {
                _x = -1;
                _y++;
            }
            if (_x == 0 && _y == 0)
            {
                _x++;
            }
            _gridPos = new GridPos(owner.GridPosX + _x, owner.GridPosY + _y);
            // A cell qualifies if it is in bounds, holds no enemy and is passable.
            if (GameManager.gridManager.CurrentGrid.InBounds(_gridPos) && !GameManager.gridManager.CurrentGrid.IsEnemy(_gridPos.x, _gridPos.y) && (GameManager.gridManager.CurrentGrid.GetGridFlags(_gridPos) & GridFlags.Passable) > 0)
            {
                spawn = true;
            }
        }
        if (!spawn)
        {
            // With no free neighbour, a default GridPos is passed to the spawn and the blink.
            _gridPos = new GridPos();
        }
        EventManager.AddEvent(new EnemySpawnEvent(_enemyType, owner.Level, GameManager.gridManager.CurrentGrid, _gridPos, null));
        EventManager.AddEvent(new AnimBlinkEvent(_gridPos, 0.001f));
        Vector2 _position = new Vector2((float)(_gridPos.x + 0.5 + GameManager.gridManager.CurrentGrid.transform.position.x), (float)(_gridPos.y + 0.5 + GameManager.gridManager.CurrentGrid.transform.position.y));
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_FakeIllusionOrb_use"), graphic, ImageAlign.left, _position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        base.UseItem();
    }
}
