/*
 * Quest subclass that only sets a placeholder name and description.
 */
using UnityEngine;

public class BuildingQuestBase : QuestBase 
{
	public BuildingQuestBase() 
    {
        name = "A Building Quest";
        description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
