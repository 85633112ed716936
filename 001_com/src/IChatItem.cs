/*
 * Chat entry contract: id, timestamp, plain text, a BB-code permission flag, and building its cell
 * in a pooled table.
 */
using UnityEngine;
using System;

public interface IChatItem
{
    DateTime Timestamp { get; }

    GameObject PopulateChatUi(SAPooledUITable table, int cellIndex);

    string GetBasicText();

    bool CanUseBbCode();

    string Id { get; }
}
