/*
 * Holds the player's level, amulet timers and inventory and grants purchases: its constructor
 * subscribes to the static transaction event, and each Completed result hands over the shop
 * entry's item, unpacking packs recursively, turning amulets into timers and counting the rest
 * into the inventory.
 */
using System.Linq;

public class PlayerController
{
	public class Info
	{
		public int Level = 1;
	}

	public Info PlayerInfo = new Info();
	public PlayerInfoModifiers Modifiers = new PlayerInfoModifiers();
	public InventoryModel Inventory = new InventoryModel();

	public PlayerController() { ProductsManager.OnTransactionComplete += ProductsManager_OnTransactionComplete; }

	public AmuletItemModel GetSubscriptionAmulet() => (AmuletItemModel)InstancesManager.Data.GetNode( "Items.SubscriptionAmulet" );

	/// <summary>
	/// True until the subscription amulet's timer runs out and its modifier is removed.
	/// </summary>
	public bool IsSubscriptionAmuletActive() => Modifiers.GetModifier( GetSubscriptionAmulet() ) != null;

	public ProductShopModel.Item GetShopModelItem( InventoryModel.Item item )
		=> InstancesManager.Data.GetNode( "Shop" ).Nodes.Values.OfType<ProductShopModel.Item>().First( i => i.AssignedItemModel.Model == item.Model );

	public void BuyItem( ProductShopModel.Item shopItem, int count ) => InstancesManager.ProductsManager.Purchase( shopItem.SKU );

	void ProductsManager_OnTransactionComplete( string status, string pid, ProductsManager.ProductIdentity product )
	{
		if( status == ProductsManager.StatusCompleted )
			HandOver( product.Item.AssignedItemModel );
	}

	void HandOver( InventoryModel.Item item )
	{
		if( item.Model is ItemPackModel pack )
			pack.ItemsList.ForEach( HandOver );
		else if( item.Model is AmuletItemModel amulet )
			Modifiers.AddAmulet( amulet );
		else
			Inventory.Add( item );
	}
}
