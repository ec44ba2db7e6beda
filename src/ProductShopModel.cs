/*
 * A shop entry ties a store SKU to an item path and count, default 1, resolved fresh on each read.
 */
using Newtonsoft.Json;

public class ProductShopModel : DataNode
{
    public class Item : DataNode
    {
        [JsonProperty]
        public string SKU;

        [JsonProperty]
        public string ItemPath;

        [JsonProperty]
        public int Count = 1;

        public InventoryModel.Item AssignedItemModel => new InventoryModel.Item((ItemModel)InstancesManager.Data.GetNode(ItemPath), Count);
    }
}
