/*
 * Bundles highlight boxes, hand positions, a message with its position, a close event type and a
 * quest type, both as TypeWrapper, and events to fire on close. Both constructors set storeEvent
 * false and differ only in how the close events arrive.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShowAdvisorHandPanelEvent:GameEvent {

	public List<Vector4>highlightBoxes;
	public List<Vector3>handPositions;
	public string message;
	public Vector3 messagePos;
	public TypeWrapper closeEventType;
	public List<GameEvent>onCloseFireEventList;
	public TypeWrapper questType;
	public List<GameEvent>onShowFireEventList;
	
	public UIShowAdvisorHandPanelEvent (
		List<Vector4>_highlightBoxes,
		List<Vector3>_handPositions,
		string _message,
		Vector3 _messagePos,
		TypeWrapper _closeEventType,
		GameEvent _onCloseFireEvent,
		TypeWrapper _questType) 
	{
		highlightBoxes = _highlightBoxes;
		handPositions = _handPositions;
		message = _message;
		messagePos = _messagePos;
		closeEventType = _closeEventType;
		
		//convert to a list
		onCloseFireEventList = new List<GameEvent>();
		// A null _onCloseFireEvent is still added, which gives a one-item list holding null rather
		// than an empty list.
		onCloseFireEventList.Add(_onCloseFireEvent);//just add it to the list
		
		questType = _questType;
		storeEvent  = false;
	}	
	
	public UIShowAdvisorHandPanelEvent (
		List<Vector4>_highlightBoxes,
		List<Vector3>_handPositions,
		string _message,
		Vector3 _messagePos,
		TypeWrapper _closeEventType,
		List<GameEvent>_onCloseFireEvents,
		TypeWrapper _questType) 
	{
		highlightBoxes = _highlightBoxes;
		handPositions = _handPositions;
		message = _message;
		messagePos = _messagePos;
		closeEventType = _closeEventType;
		
		// Stores the caller's list itself without copying, so later changes the caller makes show
		// up here. A null argument stays null.
		onCloseFireEventList = _onCloseFireEvents;
		
		questType = _questType;
		storeEvent  = false;
	}
}
