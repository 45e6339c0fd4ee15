/*
 * Configures a villager enemy drawn with the Thief portrait of the player's race. The sprite is
 * mirrored and the enemy drops no item.
 */
using UnityEngine;

public class EasyBloodMageVillager : EnemyBase {
    public EasyBloodMageVillager(int _level) : base(_level){
        name = textManager.GetText("EnemyBossName_EasyBloodMageVillager");

        // "Human" stays when no player exists or when the race's portrait is "Monster".
        string playerPortrait = "Human";
        if (GameManager.player != null) {
            if (GameManager.player.Race.PortraitName != "Monster") {
                playerPortrait = GameManager.player.Race.PortraitName;
            }
        }

        spriteName = "textures/Portraits/" + playerPortrait + "/Thief";
        spriteNumber = 0x1000 + 1;
        spriteFlip = true;
        dropItem = null;

    }
}
