/*
 * Game event carrying a delay together with a layer panel and a button's name and position. Its
 * constructor clears storeEvent.
 */
using UnityEngine;

public class AnimBuildingDestroyEvent : GameEvent {

  public float delay;
  public string buttonName;
  public LayerPanelBase layerPanel;
  public Vector3 buttonPosition;
  
  public AnimBuildingDestroyEvent(float _delay, 
                                 LayerPanelBase _layerPanel,
                                 string _buttonName, 
                                 Vector3 _buttonPosition) : base() {
    delay = _delay;
    layerPanel = _layerPanel;
    buttonName = _buttonName;
    buttonPosition = _buttonPosition;
    storeEvent = false;
  }  
}
