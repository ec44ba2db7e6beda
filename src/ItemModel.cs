/*
 * Item node with price kind and sprite; Atlas loads by name from Resources on every read, the
 * atlas name defaulting to Items.
 */
using Newtonsoft.Json;
using UnityEngine;

public class ItemModel : DataNode
{
    public enum PriceType
    {
        Free,
        Tickets
    }

    [JsonProperty]
    public PriceType PriceResource;

    [JsonProperty]
    public string SpriteName;

    [JsonProperty]
    public string AtlasName = "Items";

    public ItemModel() { }

    public ItemModel(string name) : base(name) { }

    public UIAtlas Atlas => Resources.Load<UIAtlas>(AtlasName);
}
