using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// An event manager, which self creates to serve as a hub for all event creation. Can hold multiple event handlers and make calls to them.
/// </summary>
public class EventManager : MonoBehaviour
{
    /// <summary>
    /// The Event List containing all unprocessed events
    /// </summary>
    private static List<GameEvent> eventList;

    /// <summary>
    /// The Event List containing all processed events
    /// </summary>
    private static List<GameEvent> processedEvents;

    /// <summary>
    /// List of events that will be added to the main EventList upon the next Update() cycle.
    /// </summary>
    private static List<GameEvent> nextFrameEvents;

    /// <summary>
    /// The handler list.
    /// </summary>
    private static List<GameEventHandler> handlerList;
    /// <summary>
    /// handlerAddBufferList and handlerRemoveBufferList are added to the next Update() loop iteration.
    /// This prevents fuckups if you are adding handlers while the event manager is running through a loop, processing handlers
    /// </summary>
    private static List<GameEventHandler> handlerAddBufferList;
    /// <summary>
    /// Removal buffer list for the handlers.
    /// Preferrably do not add or remove handlers if they are listening o a IAnimExecuteEvent or IAnimNoWaitEvent event.
    /// </summary>
    private static List<GameEventHandler> handlerRemoveBufferList;

    /// <summary>
    /// Hashtable of all events in the Event List with handlers.
    /// </summary>
    private static Hashtable handledEventTable;
    /// <summary>
    /// The simulated handled event table, holds all the events it should know how to handle simulated (as well as being in handtledEventTable).
    /// </summary>
    private static Hashtable simulatedHandledEventTable;

    /// <summary>
    /// Where to write the next processed event
    /// </summary>
    private static int eventWriteAt;

    /// <summary>
    /// The comparer orders each event type's handler list; it is created only once, on the first
    /// Awake.
    /// </summary>
    private static HandlerComparer handlerComparer;

    /// <summary>
    /// A fresh id per Awake tags every queued event, so that events queued in a previous scene are
    /// dropped instead of handled.
    /// </summary>
    private static Guid sceneGuid;

    /// <summary>
    /// The event stacktrace record.
    /// </summary>
    private static Dictionary<GameEvent, string> eventStacktraceRecord;

    /// <summary>
    /// Whether to debug log each processed event
    /// </summary>
    public static bool verboseEvents;

    /// <summary>
    /// Initiate the event manager. Sets up the event and handler list.
    /// </summary>
    void Awake()
    {
        // The lists are static and outlive scene loads, so a second Awake clears them instead of
        // reallocating them.
        sceneGuid = Guid.NewGuid();

        if (eventList != null)
        {
            eventList.Clear();

            if (processedEvents != null)
            {
                processedEvents.Clear();
            }

            if (nextFrameEvents != null)
            {
                nextFrameEvents.Clear();
            }

            if (handlerList != null)
            {
                handlerList.Clear();
            }

            if (handlerAddBufferList != null)
            {
                handlerAddBufferList.Clear();
            }

            if (handlerRemoveBufferList != null)
            {
                handlerRemoveBufferList.Clear();
            }

            if (handledEventTable != null)
            {
                handledEventTable.Clear();
            }

            if (simulatedHandledEventTable != null)
            {
                simulatedHandledEventTable.Clear();
            }
        } else
        {
            eventList = new List<GameEvent>();
            processedEvents = new List<GameEvent>();
            nextFrameEvents = new List<GameEvent>();
            handlerList = new List<GameEventHandler>();
            handlerAddBufferList = new List<GameEventHandler>();
            handlerRemoveBufferList = new List<GameEventHandler>();
            handledEventTable = new Hashtable();
            simulatedHandledEventTable = new Hashtable();
            handlerComparer = new HandlerComparer();
        }
        eventWriteAt = 0;
        verboseEvents = false;
        // This flushes any handlers that were buffered before Awake, so they are registered before
        // the first Update.
        UpdateHandlers();
    }

    /// <summary>
    /// Update this instance. Updated the handler lists, then runs through all events.
    /// </summary>
    void Update()
    {
        // Next-frame events are inserted at the front, so they run ahead of queued ones and in
        // the order they were added. Events from another scene are discarded.
        int insertAt = 0;
        while (nextFrameEvents.Count > 0)
        {
            if (nextFrameEvents[0].sceneGuid == sceneGuid)
            {
                eventList.Insert(insertAt, nextFrameEvents[0]);
                insertAt++;
            }
            nextFrameEvents.RemoveAt(0);
        }
        
        //Iterate through all events in the eventList
        //HandlerUpdates happens after every event
        while (eventList.Count > 0)
        {
            // The handler buffers are flushed before every event, so a handler added while one
            // event is handled sees the next event.
            UpdateHandlers();
            try
            {
                //Pass on the events to their handlers
                if (eventList[0].simulated)
                {
                    HandleSimulatedEvent(eventList[0]);
                }
                else
                {
                    HandleEvent(eventList[0]);
                }

                //Add unsimulated events to the processed event list (for statistics)
                if (eventList[0].storeEvent)
                {
                    processedEvents.Add(eventList[0]);
                }

                //Remove it, all handlers are done with it
                eventList.RemoveAt(0);
            } catch (Exception e)
            {
                // After any exception from a handler, every remaining event is dropped and a crash
                // panel is shown; the stat event then becomes the only queued event.
                eventList.Clear();
                InfoPanelBase panel;
                List<ButtonBase> buttonList = new List<ButtonBase>();

                SpriteBase crashIcon = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 2f, 2f);
                buttonList = new List<ButtonBase>();
                TextButton crashButton = TextButton.CreateNew(1 * 6f, 1f, "Back to Kingdom");
                InfoCarrier.GetInfoCarrier().Crashed = true;
                crashButton.AddEvent(MouseEventType.mouseRelease, typeof(RestartWithProfileEvent), new object[] { "default" });
                buttonList.Add(crashButton);
                panel = ChoicePanel.CreateNew("Oh no, shit's crashed... It says:\n\n" + e.ToString(), buttonList, crashIcon);

                AddEvent(new SaveStatEvent("Crash", e.ToString()));
            }
        }
    }
    
    /// <summary>
    /// Pass on the event to its handlers
    /// </summary>
    
    /// <param name="_event">The event to handle</param>
    private void HandleEvent(GameEvent _event)
    {
        Type eventType = _event.GetType();
        if (_event.sceneGuid != sceneGuid)
        {
            Debug.Log("Out of scene event! : " + _event.ToString());
            AddEvent(new SaveStatEvent("EventError","Out of scene event: " + _event.ToString()));
            return;
        }
        // Events added while this one is handled are inserted at index 1, directly behind the
        // current event, in the order they are added. This gives depth-first processing.
        eventWriteAt = eventList.Count > 0 ? 1 : 0; //convoluted way for jesus compatibility
        List<GameEventHandler> handlerList = (List<GameEventHandler>)handledEventTable[eventType];
        if (handlerList != null)
        {
            for (int index = 0; index < handlerList.Count; index++)
            {
                GameEventHandler handler = handlerList[index];
                // The handler method is looked up by reflection against the exact event type, so
                // an overload taking a base type is not matched.
                System.Reflection.MethodInfo handlerMethod = handler.GetType().GetMethod("ProcessGameEvent", new Type[] { eventType });
                if (handlerMethod != null)
                {
                    handlerMethod.Invoke(handler, new object[] { _event });
                } else
                {
                    Debug.Log("The handler \"" + handler + "\" that is trying to handle the event \"" + _event + "\" does not have a method to deal with this event type");
                }
            }
        }
    }
    
    /// <summary>
    /// Pass on the event to its handlers
    /// </summary>
    
    /// <param name="_event">The event to handle</param>
    private void HandleSimulatedEvent(GameEvent _event)
    {
        Type eventType = _event.GetType();
        if (_event.sceneGuid != sceneGuid)
        {
            Debug.Log("Out of scene event! : " + _event.ToString());
            AddEvent(new SaveStatEvent("EventError","Out of scene event: " + _event.ToString()));
            return;
        }
        eventWriteAt = eventList.Count > 0 ? 1 : 0; //convoluted way for jesus compatibility
        List<GameEventHandler> handlerList = (List<GameEventHandler>)simulatedHandledEventTable[eventType];
        if (handlerList != null)
        {
            for (int index = 0; index < handlerList.Count; index++)
            {
                GameEventHandler handler = handlerList[index];
                System.Reflection.MethodInfo handlerMethod = handler.GetType().GetMethod("ProcessSimulatedGameEvent", new Type[] { eventType });
                if (handlerMethod != null)
                {
                    handlerMethod.Invoke(handler, new object[] { _event });
                } else
                {
                    Debug.Log("The handler \"" + handler + "\" that is trying to handle the simulated event \"" + _event + "\" does not have a method to deal with this simulated event type");
                }
            }
        }
    }

    /// <summary>
    /// Every handler for the event's type is called, without any check of the scene id.
    /// </summary>
    private void UndoEvent(GameEvent _event)
    {
        Type eventType = _event.GetType();
        List<GameEventHandler> handlerList = (List<GameEventHandler>)handledEventTable[eventType];
        if (handlerList != null)
        {
            foreach (GameEventHandler handler in handlerList)
            {
                handler.UndoGameEvent(_event);
            }
        }
    }
    
    /// <summary>
    /// Remove and add handlers from the Buffer list
    /// Buffer lists are used to prevent fuckups when adding handlers during a for-loop that iterates through the handler list (for game event handling)
    /// </summary>
    private void UpdateHandlers()
    {
        if (handlerAddBufferList.Count > 0)
        {
            for (int index = 0; index < handlerAddBufferList.Count; index++)
            {
                handlerAddBufferList[index].PreAdditionHook();
                // A pre-addition hook may shrink the add buffer; this check keeps the index inside
                // the list.
                if (handlerAddBufferList.Count > index) // The HandlerPreAdditionHooks might do stuff to the event manager, and mess up the handler lists.
                {
                    SafeAddHandler(handlerAddBufferList[index]);
                }
            }
            handlerAddBufferList.Clear();
        }

        if (handlerRemoveBufferList.Count > 0)
        {
            for (int index = 0; index < handlerRemoveBufferList.Count; index++)
            {
                SafeRemoveHandler(handlerRemoveBufferList[index]);
                // The removal hook runs only after the handler is out of every table.
                handlerRemoveBufferList[index].PostRemovalHook();
            }
            handlerRemoveBufferList.Clear();
        }
    }
    
    /// <summary>
    /// Change the Event handlerList
    /// </summary>
    
    /// <param name="_handler">The handler to add. Can be null.</param>
    private void SafeAddHandler(GameEventHandler _handler)
    {
        handlerList.Add(_handler);
        
        foreach (Type eventType in _handler.GetEventTypes())
        {
            List<GameEventHandler> eventHandlerList;
            if (handledEventTable.Contains(eventType))
            {
                eventHandlerList = (List<GameEventHandler>)handledEventTable[eventType];
                // Duplicate registration is guarded against for real events only; the simulated
                // table below may hold the same handler twice.
                if (!eventHandlerList.Contains(_handler))
                {
                    eventHandlerList.Add(_handler);
                }
            } else
            {
                eventHandlerList = new List<GameEventHandler>();
                eventHandlerList.Add(_handler);
                handledEventTable.Add(eventType, eventHandlerList);
            }
            // The list is re-sorted after every add, so handlers run in comparer order rather than
            // in registration order.
            eventHandlerList.Sort(handlerComparer);
        }

        foreach (Type eventType in _handler.GetSimulatedEventTypes())
        {
            List<GameEventHandler> eventHandlerList;
            if (simulatedHandledEventTable.Contains(eventType))
            {
                eventHandlerList = (List<GameEventHandler>)simulatedHandledEventTable[eventType];
                eventHandlerList.Add(_handler);
            }
            else
            {
                eventHandlerList = new List<GameEventHandler>();
                eventHandlerList.Add(_handler);
                simulatedHandledEventTable.Add(eventType, eventHandlerList);
            }
            eventHandlerList.Sort(handlerComparer);
        }
    }
    
    /// <summary>
    /// Gets the handlers.
    /// </summary>
    /// <returns>The handlers.</returns>
    public static List<GameEventHandler> GetHandlersForEvent(Type _eventType)
    {
        if (handledEventTable != null && handledEventTable.Contains(_eventType))
        {
            return (List<GameEventHandler>)handledEventTable[_eventType];
        }
        // An unknown type returns a new empty list; changes to it are not stored.
        return new List<GameEventHandler>();
    }

    /// <summary>
    /// Returns the instance of the given handler that is running at this very moment.
    /// </summary>
    /// <returns>The handler if one is found, else it returns null.</returns>
    /// <param name="_handlerType">The type of the handler.</param>
    public static GameEventHandler GetHandlerByType(Type _handlerType)
    {
        if (handlerList != null)
        {
            foreach (GameEventHandler handler in handlerList)
            {
                // The first match in registration order wins, and subclasses match as well.
                if (_handlerType.IsInstanceOfType(handler))
                {
                    return handler;
                }
            }
        }
        return null;
    }
    
    /// <summary>
    /// Gets the processessed events by type.
    /// </summary>
    /// <returns>The processessed events by type.</returns>
    public static List<GameEvent> GetProcessessedEventsByType(Type _eventType)
    {
        List<GameEvent> typeEventList = new List<GameEvent>();
        if (processedEvents != null)
        {
            foreach (GameEvent gameEvent in processedEvents)
            {
                if (_eventType.IsInstanceOfType(gameEvent))
                {
                    typeEventList.Add(gameEvent);
                }
            }
        }
        return typeEventList;
    }
    
    /// <summary>
    /// Gets the unprocessesed events by type.
    /// </summary>
    /// <returns>The unprocessesed events by type.</returns>
    public static List<GameEvent> GetUnProcessessedEventsByType(Type _eventType)
    {
        List<GameEvent> typeEventList = new List<GameEvent>();
        
        if (eventList != null)
        {
            foreach (GameEvent gameEvent in eventList)
            {
                if (_eventType.IsInstanceOfType(gameEvent))
                {
                    typeEventList.Add(gameEvent);
                }
            }
        }
        
        return typeEventList;
    }
    
    /// <summary>
    /// Adds a game event to the EventList
    /// Events are not added instantly, but are (preferably) handled in the next update pass
    /// </summary>
    public static void AddEvent(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;
        if (eventList != null)
        {
            // This inserts at eventWriteAt, after events added earlier in the same handling pass,
            // so siblings keep their order. Before the first event is handled, this appends.
            if (eventList.Count <= eventWriteAt)
            {
                eventList.Add(_event);
            } else
            {
                eventList.Insert(eventWriteAt, _event);
            }
            // Nothing happens before Awake has created the list; the event is silently lost.
            eventWriteAt++;
        }
    }

    /// <summary>
    /// This bypasses eventWriteAt, so the event runs after everything already queued, including
    /// events added by the current handler.
    /// </summary>
    public static void AddEventAtEndOfQueue(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;
        if (eventList != null)
        {
            eventList.Add(_event);
        }
    }
    
    /// <summary>
    /// Adds a game event that will be processed next frame.
    /// Use this for when you want to interfere with the event list and do not want to fuck anything up.
    /// </summary>
    public static void AddNextFrameEvent(GameEvent _event)
    {
        _event.sceneGuid = sceneGuid;
        if (nextFrameEvents != null)
        {
            nextFrameEvents.Add(_event);
        }
    }
    
    /// <summary>
    /// Adds a simulated game event to the eventlist
    /// </summary>
    public static void AddSimulatedEvent(GameEvent _event)
    {
        // This uses the same ordering as AddEvent, but the event is routed to
        // ProcessSimulatedGameEvent handlers.
        _event.simulated = true;
        _event.sceneGuid = sceneGuid;
        if (eventList != null)
        {
            if (eventList.Count <= eventWriteAt)
            {
                eventList.Add(_event);
            } else
            {
                eventList.Insert(eventWriteAt, _event);
            }
            eventWriteAt++;
        }
    }
    
    /// <summary>
    /// Adds an event handler to the handler buffer list (this is later added to proper list)
    /// </summary>
    public static void AddHandler(GameEventHandler _handler)
    {
        if (handlerAddBufferList != null)
        {
            handlerAddBufferList.Add(_handler);
        }
    }
    
    /// <summary>
    /// Removes the handler, which is added to a removal buffer list that Update will then later process.
    /// Note that handlers added this way is possibly still in the eventQuery, and will still call their handler methods for a bit longer.
    /// </summary>
    public static bool RemoveHandler(GameEventHandler _handler)
    {
        // This throws if called before Awake, because handlerList is not null-checked. A handler
        // that is still buffered is simply dropped from the add buffer, so its hooks never run.
        if (handlerList.Contains(_handler) && handlerRemoveBufferList != null)
        {
            handlerRemoveBufferList.Add(_handler);
            return true;
        } else if (handlerAddBufferList.Contains(_handler) && handlerRemoveBufferList != null)
        {
            handlerAddBufferList.Remove(_handler);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Safely removes a handler. This is done in the right spot, in between the event loop and the handler loop
    /// </summary>
    private bool SafeRemoveHandler(GameEventHandler _handler)
    {
        // The tables are touched only when the handler was registered; empty per-type lists are
        // removed so that lookups return null.
        if (handlerList.Remove(_handler))
        {
            foreach (Type eventType in _handler.GetEventTypes())
            {
                if (handledEventTable.Contains(eventType))
                {
                    List<GameEventHandler> eventHandlerList = (List<GameEventHandler>)handledEventTable[eventType];
                    eventHandlerList.Remove(_handler);
                    
                    if (eventHandlerList.Count == 0)
                    {
                        //Remove the event type from the eventHandlerTable altogether
                        handledEventTable.Remove(eventType);
                    }
                }
            }

            foreach (Type eventType in _handler.GetSimulatedEventTypes())
            {
                if (simulatedHandledEventTable.Contains(eventType))
                {
                    List<GameEventHandler> eventHandlerList = (List<GameEventHandler>)simulatedHandledEventTable[eventType];
                    eventHandlerList.Remove(_handler);

                    if (eventHandlerList.Count == 0)
                    {
                        //Remove the event type from the eventHandlerTable altogether
                        simulatedHandledEventTable.Remove(eventType);
                    }
                }
            }
            return true;
        }
        return false;
    }
}
