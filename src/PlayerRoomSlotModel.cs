/*
 * Describes a room slot with its list of item names and an unlock price, 1 ticket by default. The
 * chosen item and the unlock flag are kept in a PlayerRoomSlotData entry. ActiveItem falls back to
 * the first listed item when nothing has been chosen.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class PlayerRoomSlotModel : DataNode
{
    [JsonProperty]
    public List<string> Items = new List<string>();

    [JsonProperty]
    public bool IsFirstItemActive;

    [JsonProperty]
    public int Price = 1;

    [JsonProperty]
    public ItemModel.PriceType PriceResource = ItemModel.PriceType.Tickets;

    const string DataPath = "Data";

    public PlayerRoomSlotModel()
    {
    }

    public PlayerRoomSlotModel(string name) : base(name)
    {
    }

    public PlayerRoomSlotData Data
    {
        get
        {
            return GetSafeDynamicModelData<PlayerRoomSlotData>(DataPath, () => new PlayerRoomSlotData());
        }
    }

    public string ActiveItem
    {
        get
        {
            // With Items ["a","b"], IsFirstItemActive true and no stored choice, this returns "a".
            // With an empty list, it returns the empty string.
            if (Data.ActiveItem == string.Empty && IsFirstItemActive && Items.Count > 0)
                return Items[0];

            return Data.ActiveItem;
        }
    }

    public override NodeStorageType StorageType
    {
        get
        {
            return NodeStorageType.AlwaysStatic;
        }
    }
}

[JsonObject]
public class PlayerRoomSlotData
{
    /// <summary>
    /// Empty means no choice. ActiveItem compares against string.Empty, so null would skip the
    /// first-item fallback.
    /// </summary>
    public string ActiveItem = string.Empty;

    public bool IsUnlocked;
}
