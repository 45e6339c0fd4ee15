/*
 * Defines the applied effects used by the goat-man content and an experience handler that replaces
 * the default one. The four GoatMan effects only set localized texts, an icon sprite and border
 * style 72, and they hide themselves from the codex. GoatKillEffect is the effect that
 * GoatGodHandler gives the player. GoatManExperienceHandler removes the registered
 * ExperienceHandler when it is added. It then processes level-ups with a level cap of 10 and a
 * threshold that rises by 5 each time.
 */
using UnityEngine;

//##########################################
public class GoatManPrototypeEffect : AppliedEffect
{
   public GoatManPrototypeEffect(EffectManager _effectManager) : base(_effectManager)
   {  
      showCodex = false;
      Description = TextManager.getTextManager().GetText("EffectDescription_GoatMan_Prototype");
      ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatMan_Prototype");      
      spriteNum = 47236;
      borderStyle = 72;
   } 

}

//##########################################
public class GoatManDiverEffect : AppliedEffect
{
   public GoatManDiverEffect(EffectManager _effectManager) : base(_effectManager)
   {  
      showCodex = false;
      Description = TextManager.getTextManager().GetText("EffectDescription_GoatMan_Diver");
      ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatMan_Diver");      
      spriteNum = 47235;
      borderStyle = 72;
   } 
}

//##########################################
public class GoatManHerbivoreEffect : AppliedEffect
{
   public GoatManHerbivoreEffect(EffectManager _effectManager) : base(_effectManager)
   {  
      showCodex = false;
      Description = TextManager.getTextManager().GetText("EffectDescription_GoatMan_Herbivore");
      ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatMan_Herbivore");      
      spriteNum = 47237;
      borderStyle = 72;
   } 
}

//##########################################
public class GoatManConvertEffect : AppliedEffect
{
   public GoatManConvertEffect(EffectManager _effectManager) : base(_effectManager)
   {  
      showCodex = false;
      Description = TextManager.getTextManager().GetText("EffectDescription_GoatMan_Convert");
      ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatMan_Convert");      
      spriteNum = 52229;
      borderStyle = 72;
   } 

}

//##########################################
public class GoatKillEffect : AppliedEffect
{
   public GoatKillEffect(EffectManager _effectManager) : base(_effectManager)
   {      
      Description = TextManager.getTextManager().GetText("EffectDescription_GoatKillEffect");
      ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatKillEffect");
      spriteNum = 47121;
      borderStyle = 1;
   }
}

//##########################################
//  GoatManExperienceHandler
//##########################################

public class GoatManExperienceHandler : ExperienceHandler
{

   public GoatManExperienceHandler()
   {
   }

   public override void PreAdditionHook()
   {
      // Finds the handler registered as ExperienceHandler and removes it before the base
      // registration, so level-ups are not processed by both.
      GameEventHandler oldExpGameHandler = EventManager.GetHandlerByType(typeof(ExperienceHandler));
      EventManager.RemoveHandler(oldExpGameHandler);

      base.PreAdditionHook();
   }
   public override void ProcessGameEvent(LevelUpEvent _event)
	{
		// Dead players are ignored. This early return also leaves levelupPending unchanged.
		if (_event.player.Health <= 0)
		 return;

      if (_event.player.Level < _event.level)
      {
         //## Player Component
         PlayerObject player = _event.player;
         // Level and stats only grow below level 10. Past the cap, the threshold increase,
         // animation and sound still happen.
         if (player.Level < 10)
         {
            player.Level++;                        
            player.BaseDamage  = player.BaseDamage + 5;               
            player.HealthMax    = player.HealthMax + 10 + player.HealthBonus;
         }

         //## ExperienceHandler Component
         nextLevelExperience += 5;
         player.ExpNextLevel = nextLevelExperience;

         if (player.Class.GetType() == typeof(ClassFighter))
				player.ExpNextLevel = Mathf.FloorToInt(player.ExpNextLevel - (player.ExpNextLevel * 0.1f));

         EventManager.AddEvent(new AnimLevelUpEvent(player.GridPosX, player.GridPosY, 0.1f));
         EventManager.AddEvent(new AudioLevelUpEvent(0));
         EventManager.AddEvent(new ExperienceEvent(player, null, _event.extraExperience));
         // Placed at the end of the queue so the mouse-over refresh comes after the other queued
         // events.
         EventManager.AddEventAtEndOfQueue(new RefreshMouseOverGridEvent());
      }
      // Cleared even when the event level is not above the player's level.
      levelupPending = false;
	}
}
