/*
 * Holds one boon's cost and its increase, used and repeatable flags, display effects, event type,
 * name and description.
 */
using System;
using UnityEngine;
public struct BoonInfo {

    public int cost;
    public int costIncrease;
    public bool used;
    public bool repeatable;
    public BoonEffectManager displayEffects;
    public Type boonEventType;
    public string name;
    public string description;
}
