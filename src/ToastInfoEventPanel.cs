/*
 * An invisible toast step that only carries behaviour: it clears its background and hides both
 * continue prompts. Setting its target queues a UIToastActionEvent at the end of the event queue.
 * Action queues the stored close event if one was given.
 */
using UnityEngine;

public class ToastInfoEventPanel : ToastInfoPanelBase
{
    protected GameEvent onCloseFireEvent;

    public ToastInfoEventPanel()
    {

    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    public static ToastInfoEventPanel CreateNew(GameEvent _onCloseFireEvent)
    {

        GameObject instantiateTemp = new GameObject();
        ToastInfoEventPanel instantiatedDD = (ToastInfoEventPanel)instantiateTemp.AddComponent(typeof(ToastInfoEventPanel));

        instantiatedDD.onCloseFireEvent = _onCloseFireEvent;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }

    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        ClearBackground();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // These run after the base refresh, which turns continueText on, so the prompts end up
        // hidden.
        continueSprite.Visible = false;
        continueText.Visible = false;
    }

    public override void Action()
    {
        base.Action();

        if (onCloseFireEvent != null)
        {
            EventManager.AddEvent(onCloseFireEvent);
        }
    }


    public override void SetTarget(float _targetYPos)
    {
        Debug.Log("TOAST ACTION SHOULD FIRE");
        base.SetTarget(_targetYPos);
        // A new event is queued each time SetTarget runs.
        EventManager.AddEventAtEndOfQueue(new UIToastActionEvent());
    }


}
