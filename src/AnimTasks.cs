/*
 * Declares GameEvent subclasses that carry the data for animations, one class per effect. Each
 * constructor only copies its arguments into public fields and sets storeEvent to false. Most
 * carry a delay alongside a grid or world position or an amount. The two bar events carry the
 * display and the old and new values instead.
 */
using UnityEngine;

//Animations for each of the GameEvents

public class AnimGodAngerEvent : GameEvent {
    /// <summary>
    /// Every class here except the two stat-bar events has a delay field, set from the constructor.
    /// </summary>
    public float delay;
    public AnimGodAngerEvent(float _delay) {
        delay = _delay;
        storeEvent = false;
    }
}

public class AnimGodDiscoveryEvent : GameEvent {
    /// <summary>
    /// A grid cell; the kingdom events use Vector3 positions instead.
    /// </summary>
    public GridPos position;
    public float delay;
    public AnimGodDiscoveryEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}

public class AnimGoldPickupEvent : GameEvent {
    public GridPos gridPosition;
    public Vector3 truePosition;
    public float delay;

    public AnimGoldPickupEvent(GridPos _position, float _delay) {
        // The grid-position constructor sets truePosition to (-2, -2, -2), and the world-position
        // one leaves gridPosition at its default, so only one of the two fields holds the caller's
        // position.
        truePosition = new Vector3(-2f, -2f, -2f);
        delay = _delay;
        gridPosition = _position;
        storeEvent = false;
    }
    
    /// <summary>
    /// World-space form; gridPosition stays at the default GridPos.
    /// </summary>
    public AnimGoldPickupEvent(Vector3 _position, float _delay) {
        truePosition = _position;
        delay = _delay;
        gridPosition = new GridPos();
        storeEvent = false;
    }
}

public class AnimGoldStatUpdateEvent : GameEvent {
    public float delay;
    public int amount;
    /// <summary>
    /// delay is optional here and defaults to 0, as in the other stat update events and
    /// AnimManaRegenEvent.
    /// </summary>
    public AnimGoldStatUpdateEvent(int _amount, float _delay = 0f) {
        delay = _delay;
        amount = _amount;
        storeEvent = false;
    }
}

public class AnimHealEvent : GameEvent {
    public GridPos position;
    public float delay;
    public AnimHealEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}

public class AnimHealthRegenEvent : GameEvent {
    public GridPos playerPos;
    public GridPos revealPos;
    public int healthRegened;
    public float delay;
    /// <summary>
    /// Unlike AnimManaRegenEvent, this constructor gives the delay no default.
    /// </summary>
    public AnimHealthRegenEvent(GridPos _playerPos, GridPos _revealPos, int _healthRegened, float _delay) {
        delay = _delay;
        playerPos = _playerPos;
        revealPos = _revealPos;
        healthRegened = _healthRegened;
        storeEvent = false;
    }
}

/// <summary>
/// delay defaults to 0; amount is stored as given, with no range check.
/// </summary>
public class AnimHealthStatUpdateEvent : GameEvent {
    public float delay;
    public int amount;
    public AnimHealthStatUpdateEvent(int _amount, float _delay = 0f) {
        delay = _delay;
        amount = _amount;
        storeEvent = false;
    }
}

public class AnimIllusionKillEvent : GameEvent {
    public GridPos position;
    public float delay;

    public AnimIllusionKillEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}

public class AnimKingdomGoldEvent : GameEvent {
   /// <summary>
   /// Uses a world position rather than a GridPos, like AnimKingdomTaskEvent.
   /// </summary>
   public Vector3 position;
   public float delay;

   public AnimKingdomGoldEvent(Vector3 _pos, float _delay) {
       position = _pos;
       delay = _delay;
       storeEvent = false;
   }
}

public class AnimKingdomTaskEvent : GameEvent {
    public Vector3 position;
    public float delay;

    public AnimKingdomTaskEvent(Vector3 _pos, float _delay) {
        position = _pos;
        delay = _delay;
        storeEvent = false;
    }
}

public class AnimKnockBackEvent : GameEvent {
    public GridPos position;
    public float delay;
    public AnimKnockBackEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}

public class AnimLevelUpEvent : GameEvent {
    /// <summary>
    /// The grid position is given as two ints rather than a GridPos.
    /// </summary>
    public int gridPosX;
    public int gridPosY;
    public float delay;

    public AnimLevelUpEvent(int _gridPosX, int _gridPosY, float _delay) {
        gridPosX = _gridPosX;
        gridPosY = _gridPosY;
        delay = _delay;
        storeEvent = false;
    }
}

public class AnimLoseHealthBarEvent : GameEvent {
    /// <summary>
    /// No delay field: the event holds the bar display itself with the values before and after the
    /// change.
    /// </summary>
    public StatBarDisplay bar;
    public int oldHealth;
    public int newHealth;

    public AnimLoseHealthBarEvent(StatBarDisplay _bar, int _oldHealth, int _newHealth) {
        bar = _bar;
        oldHealth = _oldHealth;
        newHealth = _newHealth;
        storeEvent = false;
    }
}

public class AnimLoseManaBarEvent : GameEvent {
    public StatBarDisplay bar;
    public int oldMana;
    public int newMana;

    /// <summary>
    /// Same shape as AnimLoseHealthBarEvent, for mana.
    /// </summary>
    public AnimLoseManaBarEvent(StatBarDisplay _bar, int _oldMana, int _newMana) {
        bar = _bar;
        oldMana = _oldMana;
        newMana = _newMana;
        storeEvent = false;
    }
}

public class AnimLowerResistEvent : GameEvent {
    public GridPos position;
    public float delay;
    public AnimLowerResistEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}

public class AnimManaBurnEvent : GameEvent {
    public GridPos position;
    public float delay;

    public AnimManaBurnEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}

public class AnimManaburnRegenEvent : GameEvent {
    public GridPos playerPos;
    public GridPos revealPos;
    public int manaRegened;
    public float delay;
    /// <summary>
    /// Same fields as AnimManaRegenEvent, but the delay must be passed.
    /// </summary>
    public AnimManaburnRegenEvent(GridPos _playerPos, GridPos _revealPos, int _manaRegened, float _delay) {
        delay = _delay;
        playerPos = _playerPos;
        revealPos = _revealPos;
        manaRegened = _manaRegened;
        storeEvent = false;
    }
}

public class AnimManaRegenEvent : GameEvent {
    public GridPos playerPos;
    public GridPos revealPos;
    public int manaRegened;
    public float delay;
    /// <summary>
    /// The only regen event whose delay defaults to 0.
    /// </summary>
    public AnimManaRegenEvent(GridPos _playerPos, GridPos _revealPos, int _manaRegened, float _delay = 0f) {
        delay = _delay;
        playerPos = _playerPos;
        revealPos = _revealPos;
        manaRegened = _manaRegened;
        storeEvent = false;
    }
}

public class AnimManaStatUpdateEvent : GameEvent {
    public float delay;
    public int amount;
    public AnimManaStatUpdateEvent(int _amount, float _delay = 0f) {
        delay = _delay;
        amount = _amount;
        storeEvent = false;
    }
}

public class AnimMightLoadEvent : GameEvent {
    public GridPos position;
    public float delay;
    /// <summary>
    /// Same grid position and delay shape as AnimKnockBackEvent.
    /// </summary>
    public AnimMightLoadEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
