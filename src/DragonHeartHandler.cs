/*
 * Links the dragon heart item to the enemy it summons. Picking up the item queues a level 9
 * DragonHeartEnemy spawn at (2,2) and a speech popup. When that spawn event is handled, the enemy
 * is recorded in the enemy field, and death or petrification clears it. Converting the item deals
 * 999 damage to the recorded enemy if one is still held. Every check compares exact runtime types,
 * so subclasses are not matched.
 */
using System.Collections.Generic;
using UnityEngine;

public class DragonHeartHandler : GameEventHandler
{
    /// <summary>
    /// Set only when a DragonHeartEnemy spawn is processed. If several spawn, only the last one is
    /// kept.
    /// </summary>
    private EnemyBase enemy;
    
    public DragonHeartHandler() : base(10)
    {
        typeList.Add(typeof(InventoryAddItemEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyPetrifyEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
    }
    
    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        if(_event.item.GetType() == typeof(DragonHeartItem))
        {
            // Only queued here. The enemy field stays null until this spawn event is handled, so a
            // conversion handled before then damages nothing.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonHeartEnemy), 9, GameManager.gridManager.CurrentGrid, new GridPos(2, 2), null));
            List<ButtonBase> buttonList = new List<ButtonBase>();  
            string msgBody = string.Empty;       
            msgBody = TextManager.getTextManager().GetText("DungeonSign_DragonHeart_Draco");
            string path = "textures/Portraits/Enemy/DragonSpawn";
            SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite(path, new Vector4(0, 0, 128, 128), 2f, 2f, 0.83f);
            Vector2 pos = new Vector2(2.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 2.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            // The popup's only button, built with the refusal text.
            PaperTextButton buttonClose = PaperTextButton.CreateNew(4.0f, 1, TextManager.getTextManager().GetText("DungeonSign_DragonHeart_Refuse"), 1);
            buttonList.Add(buttonClose); // adds our menu buttons            
            SpeechBubblePanel msg = SpeechBubblePanel.CreateNew(msgBody, buttonList, sprite, ImageAlign.left, pos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(msg));
        }
    }
    
    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if(_event.enemyType == typeof(DragonHeartEnemy))
        {
            // Looks the enemy up by the spawn cell rather than taking it from the event.
            enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        }
    }
    
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if(_event.enemy.GetType() == typeof(DragonHeartEnemy))
        {
            enemy = null;
        }
    }
    
    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        if(_event.enemy.GetType() == typeof(DragonHeartEnemy))
        {
            enemy = null;
        }
    }
    
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        if(_event.item.GetType() == typeof(DragonHeartItem))
        {
            if(enemy != null)
            {
                enemy.TakeDamage(999);
            }
        }
    }
}
