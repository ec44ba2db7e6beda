/*
 * Holds the purchase flag of a room item, serialized as a JSON object.
 */
using Newtonsoft.Json;

[JsonObject]
public class PlayerRoomItemData
{
    public bool IsPurchased;
}
