/*
 * Describes a room item on top of ItemModel with a rating worth 1 point by default. Its purchase
 * state is read from a PlayerRoomItemData entry under the "Data" key.
 */
using Newtonsoft.Json;

public class PlayerRoomItemModel : ItemModel
{
    const string DataPath = "Data";

    [JsonProperty]
    public int RatingPoints = 1;

    public PlayerRoomItemModel()
    {
    }

    public PlayerRoomItemModel(string name) : base(name)
    {
    }

    public PlayerRoomItemData Data
    {
        get
        {
            return GetSafeDynamicModelData<PlayerRoomItemData>(DataPath, () => new PlayerRoomItemData());
        }
    }

    public bool IsAvailable
    {
        // Free items count as available even when IsPurchased was never set.
        get { return PriceResource == PriceType.Free || Data.IsPurchased; }
    }

    public override NodeStorageType StorageType
    {
        get
        {
            return NodeStorageType.AlwaysStatic;
        }
    }
}
