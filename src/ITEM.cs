/*
 * Serializable record holding an item's name, type and integer start position.
 */
using UnityEngine;

[System.Serializable]
public class ITEM
{
    public ITEM()
    {

    }

    public string itemName { get; set; }
    public string itemType { get; set; }
    public int startPos { get; set; }

}
