    /// <summary>
    /// Event wrapping one AnimBase reference, built with storeEvent cleared.
    /// </summary>
    public class AnimSpellLoadEvent:GameEvent
    {
        public AnimBase anim;

        public AnimSpellLoadEvent(AnimBase _anim)
        {
            anim = _anim;
			storeEvent = false;
        }

    }
