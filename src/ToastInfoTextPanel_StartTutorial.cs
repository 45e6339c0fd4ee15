/*
 * An image toast that, when acted on, hides its parent toast and queues the start of the tutorial
 * in order: dungeon, human race, tutorial fighter class, then play.
 */
using UnityEngine;

public class ToastInfoTextPanel_StartTutorial : ToastInfoImagePanel
{


    public ToastInfoTextPanel_StartTutorial()
    {

    }

    /// <summary>
    /// Builds this subtype directly, because the inherited CreateNew would add a
    /// ToastInfoImagePanel component instead.
    /// </summary>
    public static new ToastInfoTextPanel_StartTutorial CreateNew(string _message, SpriteBase _portrait)
    {

        GameObject instantiateTemp = new GameObject();
        ToastInfoTextPanel_StartTutorial instantiatedDD = (ToastInfoTextPanel_StartTutorial)instantiateTemp.AddComponent(typeof(ToastInfoTextPanel_StartTutorial));

        instantiatedDD.msgString = _message;
        instantiatedDD.portrait = _portrait;

        instantiatedDD.PopulatePanel();
        instantiatedDD.RefreshPanel();

        instantiatedDD.Visible = true;

        return instantiatedDD;
    }

    public override void Action()
    {
        // Does not call base.Action, so no close event fires; parentPanel must be set before this
        // runs.
        parentPanel.Visible = false;

        EventManager.AddEvent(new SetDungeonEvent(new TutorialDungeonLiveFire(), string.Empty, false));
        EventManager.AddEvent(new RaceChoiceEvent(typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human")));
        EventManager.AddEvent(new ClassChoiceEvent(typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter")));
        EventManager.AddEvent(new GoPlayEvent());
    }
}
