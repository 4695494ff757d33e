/*
 * Serializable holder for one set of dialogue lines and the lowest player level at which a Talker
 * picks it.
 */
using UnityEngine;
using System.Collections.Generic;

//container for saving the info to talker script

[System.Serializable]
public class ConversationInfo
{
    [Header("Stored Conversation")]
    public List<string> lines;
    //starting level required for this talker to have this dialogue
    public int startLv = 1;

    public ConversationInfo(List<string> lst, int lv)
    {
        lines = lst;
        startLv = lv;
    }

    public ConversationInfo() { }
}
