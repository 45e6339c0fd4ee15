/*
 * Registered for the Warlord class, this handler does two things. On each mana potion quaff it
 * adds a MightHandler if none is registered yet. On each player health UI update it queues a
 * UIPlayerDamageEvent for that player.
 */
using UnityEngine;

public class ClassWarlordHandler : GameEventHandler
{
    public ClassWarlordHandler()
        : base( 15 )  //constructor
    {
        typeList.Add( typeof( QuaffManaPotionEvent       ) );
        typeList.Add( typeof( UIUpdatePlayerHealthEvent  ) );
    }


    public virtual void ProcessGameEvent( QuaffManaPotionEvent _event )
    {
        GameEventHandler mightHandler = EventManager.GetHandlerByType( typeof( MightHandler ) );
        // The lookup keeps at most one MightHandler registered, however many potions are quaffed.
        if( mightHandler == null )
        {
            EventManager.AddHandler( new MightHandler() );
        }
    }

    public virtual void ProcessGameEvent( UIUpdatePlayerHealthEvent _event )
    {
        EventManager.AddEvent( new UIPlayerDamageEvent( _event.player ) );
    }
}
