/*
 * Game event carrying a delay, a layer panel, and a button name and position, with storeEvent
 * cleared.
 */
using UnityEngine;

public class AnimBuildingBuildEvent : GameEvent {
  public float delay;
  public string buttonName;
  public LayerPanelBase layerPanel;
  public Vector3 buttonPosition;
  public bool bazaar;
  
  public AnimBuildingBuildEvent(float _delay, 
                                LayerPanelBase _layerPanel,
                                string _buttonName, 
                                Vector3 _buttonPosition) : base() {
    delay = _delay;
    layerPanel = _layerPanel;
    buttonName = _buttonName;
    buttonPosition = _buttonPosition;
    // No constructor parameter sets bazaar, so it is false after construction and any other value
    // must be assigned afterwards.
    bazaar = false;
    storeEvent = false;
  }  
}
