/*
 * Counts items by their node's full path, summing repeats: adding 50 Items.Tickets twice gives
 * 100; the Item wrapper pairs a model with a count.
 */
using System.Collections.Generic;

public class InventoryModel
{
    public class Item
    {
        public ItemModel Model;
        public int Count;

        public Item(ItemModel model, int count) { Model = model; Count = count; }
    }

    public Dictionary<string, int> Counts = new Dictionary<string, int>();

    public void Add(Item item) => Counts[item.Model.GetFullPath()] = Counts.GetValueOrDefault(item.Model.GetFullPath()) + item.Count;
}
