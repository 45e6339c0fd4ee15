/*
 * Event requesting that a locker item be reclaimed by type at a given cost.
 */
using System;
using UnityEngine;

	public class ReclaimLockerEvent : GameEvent
	{
		public TypeWrapper newItemType;   //The underlying item...
        public int cost;
		/// <summary>
		/// The parameterless constructor leaves both fields unset and storeEvent at its default.
		/// </summary>
		public ReclaimLockerEvent()
		{
            
		}

		public ReclaimLockerEvent(Type  _newItemType, int _cost)
		{
			// The Type is held through a TypeWrapper rather than directly.
			newItemType = new TypeWrapper(_newItemType);
            cost = _cost;
			storeEvent = false;
		}

		public TypeWrapper NewItemType
		{
			get { return newItemType; }
			set { newItemType = value; }
		}
        public int Cost
        {
            get { return cost; }
            set { cost = value; }
        }
}
