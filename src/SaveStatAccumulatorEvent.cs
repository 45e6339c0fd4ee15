/*
 * Event asking for a stat, named by code and subcode, to change by changeNum; ToString prints text
 * such as "Adding 5 to stat: code|sub".
 */
using System;

public class SaveStatAccumulatorEvent : GameEvent
{
    public string statCode;
    public string statSubCode;
    public int changeNum;

    public SaveStatAccumulatorEvent(String _statCode,String _statSubcode,int _changeNum)
    {
        this.statCode = _statCode;
        this.statSubCode = _statSubcode;
        this.changeNum = _changeNum;
    }

    public override string ToString()
    {
        return base.ToString() + "Adding "+changeNum+" to stat: "+statCode+"|"+statSubCode;
    }
}
