/*
 * Unstored event carrying a monster type, wrapped in TypeWrapper, and an integer value. Both are
 * exposed through read-write properties.
 */
using System;
public class MonsterTrophySalesEvent : GameEvent
{
	public TypeWrapper monsterType;
	public int myValue;
	public MonsterTrophySalesEvent() {
    }
	public MonsterTrophySalesEvent(Type _monsterType, int _value) {
		this.monsterType = new TypeWrapper(_monsterType);
		this.myValue = _value;
		this.storeEvent = false;
	}
	public TypeWrapper MonsterType {
		get {
			return this.monsterType;
		}
		set {
			this.monsterType = value;
		}
	}
	public int Value {
		get {
			return this.myValue;
		}
		set {
			this.myValue = value;
		}
	}
}
