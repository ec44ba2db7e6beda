/*
 * Registers every Item under Shop by SKU, with price info only when Store.Prices has that SKU,
 * otherwise null info; a repeated SKU keeps the last entry.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing;

public class MobileProductsManager : ProductsManager
{
	public class MobileProductInfo : ProductInfo
	{
		public SubscriptionInfo SubscriptionInfo = new SubscriptionInfo();
	}

	public MobileProductsManager()
	{
		foreach( ProductShopModel.Item item in InstancesManager.Data.GetNode( "Shop" ).Nodes.Values.OfType<ProductShopModel.Item>() )
		{
			string price = Store.Prices.GetValueOrDefault( item.SKU );
			products[item.SKU] = new ProductIdentity { Item = item, info = price == null ? null : new MobileProductInfo { Price = price } };
		}
	}
}
