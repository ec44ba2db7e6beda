/*
 * An item whose JSON adds a LifeTime, used to time its modifier.
 */
using Newtonsoft.Json;

public class AmuletItemModel : ItemModel
{
    // Seconds.
    [JsonProperty]
    public float LifeTime;
}
