/*
 * A boon effect whose localized description is formatted with a health percentage. The percentage
 * defaults to 5 or takes the value passed in. Both constructors also set the same icon and border.
 */
namespace assets.scripts.effects
{
    public class HealthRestoreBoonEffect : AppliedEffect
    {
        private int healthPercent;

        public HealthRestoreBoonEffect(EffectManager _effectManager)
            : base(_effectManager)
        {
            healthPercent = 5;
            UpdateDescription();

            spriteNum = 52324;

            borderStyle = 1;
        }

        public HealthRestoreBoonEffect(EffectManager _effectManager, int _healthPercent)
            : base(_effectManager)
        {
            healthPercent = _healthPercent;
            UpdateDescription();

            spriteNum = 52324;

            borderStyle = 1;
        }

        /// <summary>
        /// The description is formatted only during construction, so changing healthPercent
        /// afterwards leaves the text stale unless this runs again.
        /// </summary>
        private void UpdateDescription()
        {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonHealthRestore"),
                                        healthPercent);
        }
    }
}
