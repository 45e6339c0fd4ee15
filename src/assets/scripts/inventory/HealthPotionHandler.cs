/*
 * Handles QuaffHealthPotionEvent for both real and simulated processing. Both paths compute a heal
 * of HealthMax times 40% plus HealthPotionPower percent, floored. The real path applies it through
 * AddHealth, passing true when a NagaCauldronItem is held. The simulated path adds it to the
 * event's finalPlayerHealth and clamps that preview.
 */
using System;

namespace assets.scripts.inventory
{
    public class HealthPotionHandler : GameEventHandler
    {
        public HealthPotionHandler()
            : base(5)
        {
            typeList.Add(typeof(QuaffHealthPotionEvent));
            simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));
        }

        public void ProcessGameEvent(QuaffHealthPotionEvent _event)
        {
            // Example: HealthMax 50 with HealthPotionPower 10 gives floor(50 × 0.5) = 25.
            int healthRestore = (int)Math.Floor(_event.player.HealthMax * (0.4f + (_event.player.HealthPotionPower / 100f)));

            if(_event.player.Inventory.HasItemType(typeof(NagaCauldronItem)))
            {
                _event.player.AddHealth(healthRestore, true);
            }
            else
            {
                _event.player.AddHealth(healthRestore, false);
            }
        }

        public void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event)
        {
            int healthRestore = (int)Math.Floor(_event.player.HealthMax * (0.4f + (_event.player.HealthPotionPower / 100f)));

            _event.finalPlayerHealth += healthRestore;

            if(_event.player.Inventory.HasItemType(typeof(NagaCauldronItem)))
            {
                // With the cauldron the preview may reach 150% of HealthMax, so HealthMax 50 caps
                // it at 75.
                if(_event.finalPlayerHealth > (int)(_event.player.HealthMax * 1.5f))
                {
                    _event.finalPlayerHealth = (int)(_event.player.HealthMax * 1.5f);
                }
            }
            else
            {
                if(_event.finalPlayerHealth > _event.player.HealthMax)
                {
                    // Without the cauldron the cap is HealthMax, unless current Health is already
                    // higher, in which case Health is kept.
                    _event.finalPlayerHealth = Math.Max(_event.player.HealthMax, _event.player.Health);
                }
            }
        }

    }
}
