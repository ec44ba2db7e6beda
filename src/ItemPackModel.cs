/*
 * A pack maps item paths to counts; ItemsList resolves each path in the data tree on every read.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

public class ItemPackModel : ItemModel
{
    [JsonProperty]
    public Dictionary<string, int> Items = new Dictionary<string, int>();

    public List<InventoryModel.Item> ItemsList => Items.Select(item => new InventoryModel.Item((ItemModel)InstancesManager.Data.GetNode(item.Key), item.Value)).ToList();
}
