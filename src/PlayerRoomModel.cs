/*
 * Describes a room node whose unlock state is kept in a PlayerRoomData object under the "Data"
 * key. Its storage type is fixed to AlwaysStatic.
 */
using Newtonsoft.Json;

public class PlayerRoomModel : DataNode
{
    const string DataPath = "Data";

    public PlayerRoomModel()
    {
    }

    public PlayerRoomModel(string name) : base(name)
    {
    }

    public PlayerRoomData Data
    {
        get
        {
            return GetSafeDynamicModelData<PlayerRoomData>(DataPath, () => new PlayerRoomData());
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
public class PlayerRoomData
{
    /// <summary>
    /// Defaults to false, so a room reads as locked until this is set.
    /// </summary>
    public bool IsUnlocked;
}
