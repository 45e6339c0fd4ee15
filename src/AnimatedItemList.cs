/*
 * Reveals a list of sprite buttons one at a time, wrapping them into rows, with an effect or sound
 * and an optional queued event as each appears. AddItem appends to three parallel lists (button,
 * animation type and event) and parks the button off-screen. Play resets the timers, and Update
 * then places one item each time the wait elapses. Pressing any key drops the waits to zero and
 * silences the reveal sounds. When a list finishes, it starts its NextList, so lists can be
 * chained.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimatedItemList : DDGameObject
{
    /// <summary>
    /// The three lists are indexed together by currentItem. eventList holds null where an item has
    /// no event.
    /// </summary>
    private List<ButtonBase> buttonList;
    private List<AnimatedListAnimTypeEnum> animList;
    private List<GameEvent> eventList;


    // playback
    private bool playing;
    /// <summary>
    /// True until the first level entry is revealed with a non-zero wait. That entry gets an extra
    /// half second instead of the level-up sound.
    /// </summary>
    private bool levelOne;

    // decoration
    private float seperator;
    /// <summary>
    /// The tallest sprite height added so far. Every row uses this height, so a single tall item
    /// spaces out all rows.
    /// </summary>
    private float rowHeight;
    private float maxWidth;

    // time counters
    private float waitTime;
    private float currentTime;
    private float extraWaitTime;

    // play position
    private int currentItem;
    private int currentRow;

    // extra stuff
    private AnimatedItemList nextList;

    public AnimatedItemList()
    {
    }

    public override float Width
    {
        get { return maxWidth; }
        set { maxWidth = value; }
    }

    /// <summary>
    /// The height is computed from the current items, and the setter does nothing.
    /// </summary>
    public override float Height
    {
        get { return GetFinalHeight(); }
        set { }
    }

    public AnimatedItemList NextList
    {
        get { return nextList; }
        set { nextList = value; }
    }

    public static AnimatedItemList CreateNew()
    {
        GameObject animList = new GameObject();

        AnimatedItemList itemList = (AnimatedItemList)animList.AddComponent(typeof(AnimatedItemList));

        itemList.buttonList = new List<ButtonBase>();
        itemList.animList = new List<AnimatedListAnimTypeEnum>();
        itemList.eventList = new List<GameEvent>();
        itemList.playing = false;
        itemList.seperator = 0.1f;
        itemList.rowHeight = 0.0f;
        itemList.currentRow = 0;
        itemList.maxWidth = 20.0f;
        itemList.levelOne = true;


        return itemList;
    }

    public void AddItem(SpriteBase _sprite, string _tooltip)
    {
        AddItem(_sprite, _tooltip, AnimatedListAnimTypeEnum.none);
    }

    public void AddItem(SpriteBase _sprite, string _tooltip, AnimatedListAnimTypeEnum _animType)
    {
        AddItem(_sprite, _tooltip, _animType, null, null);
    }

    public void AddItem(SpriteBase _sprite, string _tooltip, AnimatedListAnimTypeEnum _animType, System.Type _eventType = null, object[] _eventArgs = null)
    {
        ButtonBase newButton = ButtonBase.CreateNew(_sprite.Width, _sprite.Height, _sprite, _sprite, _sprite);

        AddChild(newButton);
        newButton.ToolTip = _tooltip;

        rowHeight = Mathf.Max(rowHeight, _sprite.Height);

        buttonList.Add(newButton);
        animList.Add(_animType);

        // A null event type still adds a null entry, so eventList stays aligned with buttonList.
        if (_eventType != null)
        {
            eventList.Add((GameEvent)InstanceBuilder.Build(_eventType, _eventArgs));
        }
        else
        {
            eventList.Add(null);
        }

        // Parked off-screen at (-100, -100) until Update places it.
        newButton.transform.position = new Vector3(-100f, -100f);
    }

    public void Play()
    {
        playing = true;
        currentItem = 0;
        currentTime = 0.0f;
        waitTime = 0.3f;
        extraWaitTime = 0.0f;
    }

    public void Update()
    {
        

        if (playing && currentItem < buttonList.Count)
        {
            currentTime += Time.deltaTime;

            // An item is revealed once the accumulated time reaches the base wait plus any extra
            // wait set by the previous item.
            if (currentTime >= waitTime + extraWaitTime)
            {
                // reset the extra wait
                extraWaitTime = 0;


                // place this item
                if (currentItem == 0)
                {
                    // The first item sits at x 0, vertically centred within the first row of
                    // height rowHeight.
                    buttonList[currentItem].transform.localPosition = new Vector3(0, -rowHeight / 2.0f - buttonList[currentItem].Height / 2.0f, 0);
                }
                else
                {
                    ButtonBase prevButton = buttonList[currentItem-1];
                    // Each later item follows the previous one plus the separator, and wraps to a
                    // new row if it would pass maxWidth. With width-4 items, separator 0.1 and
                    // maxWidth 20, the x positions are 0, 4.1, 8.2 and 12.3. The fifth, at 16.4,
                    // would end at 20.4, so it wraps to x 0.
                    float xPos = prevButton.transform.localPosition.x + prevButton.Width + seperator;
                    if (xPos + buttonList[currentItem].Width > maxWidth)
                    {
                        xPos = 0;
                        currentRow++;
                    }
                    // Each row steps down by rowHeight plus the separator.
                    float yPos = -rowHeight / 2.0f  - buttonList[currentItem].Height / 2.0f - (currentRow * (rowHeight + seperator));

                    buttonList[currentItem].transform.localPosition = new Vector3(xPos, yPos, 0);
                }


                // display the eyecandy
                switch(animList[currentItem])
                {
                    case AnimatedListAnimTypeEnum.enemy:
                        Quaternion testAngle = Quaternion.AngleAxis(Random.Range(0.0f, 360.0f), new Vector3(0, 0, 1));
                        EventManager.AddEvent(new AnimSliceEvent(buttonList[currentItem].transform.position + new Vector3(0,0,-0.5f), testAngle, 0.01f, true));
                        // Sounds play only while waitTime is above zero, so after a key press the
                        // reveal continues silently.
                        if (waitTime > 0)
                        {
                            EventManager.AddEvent(new AudioEnemyHitEvent(0.01f, Random.Range(1, 10), Random.Range(0.4f, 0.6f)));
                        }
                        break;

                    case AnimatedListAnimTypeEnum.gold:
                        EventManager.AddEvent(new AnimGoldPickupEvent(buttonList[currentItem].transform.position + new Vector3(0, 0, -0.5f), 0.01f));
                        if (waitTime > 0)
                        {
                            EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
                        }
                        break;

                    case AnimatedListAnimTypeEnum.god:
                        if (waitTime > 0)
                        {
                            EventManager.AddEvent(new AudioPietyGainEvent(0.01f));
                        }
                        break;

                    case AnimatedListAnimTypeEnum.item:
                        if (waitTime > 0)
                        {
                            EventManager.AddEvent(new AudioPickupItemEvent(0.01f));
                        }
                        break;
                    
                    case AnimatedListAnimTypeEnum.level:
                        // A level entry delays the next item. With waitTime 0.3 the extra wait is
                        // 0.39, and the first level entry adds 0.5 more, so the next item waits
                        // 0.3 + 0.89 = 1.19 seconds.
                        extraWaitTime = waitTime * 1.3f;
                        if (waitTime > 0)
                        {
                            if (levelOne == false)
                            {
                                EventManager.AddEvent(new AudioListLevelUpEvent(0.01f));
                            }
                            else
                            {
                                levelOne = false;
                                extraWaitTime += 0.5f;
                            }
                        }
                        break;

                    default:
                        break;
                }

                // if there is an event, send it
                if (eventList[currentItem] != null)
                {
                    EventManager.AddEvent(eventList[currentItem]);
                }

                // reset the timer and add to the playhead
                currentTime = 0;
                currentItem++;
            }

            // Any held key removes all waits, so the remaining items appear one per frame.
            if (Input.anyKey)
            {
                waitTime = 0.0f;
                extraWaitTime = 0.0f;
            }
        }

        // if playback is finished, and there is another list to play, then play it
        if (playing && currentItem >= buttonList.Count && nextList != null)
        {
            playing = false;
            nextList.Play();
        }
    }

    private float GetFinalHeight()
    {
        // Mirrors the wrapping rule in Update. It starts from one row, and each wrap adds the
        // separator plus rowHeight. For example, six width-4 items with rowHeight 4 wrap once and
        // give 4 + 4.1 = 8.1. An empty list returns rowHeight.
        float yPos = rowHeight;

        float xPos = 0f;

        foreach (ButtonBase button in buttonList)
        {
            if (xPos + button.Width > maxWidth)
            {
                xPos = 0;
                yPos += seperator + rowHeight;
            }
            xPos += button.Width + seperator;
        }

        return yPos;
    }
}
