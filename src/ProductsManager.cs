/*
 * Keeps products by SKU and announces every purchase result on one static event.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

public class ProductsManager
{
	public const string StatusCompleted = "Completed";

	public static event Action<string, string, ProductIdentity> OnTransactionComplete;

	public class ProductInfo
	{
		public string Price;

		public string GetFormatPrice() => Price;
	}

	public class ProductIdentity
	{
		public ProductInfo info;
		public ProductShopModel.Item Item;
	}

	protected Dictionary<string, ProductIdentity> products = new Dictionary<string, ProductIdentity>();

	public ProductIdentity GetProduct( string sku ) => products.GetValueOrDefault( sku );

	/// <summary>
	/// A null result from Store.Purchase becomes Completed and any other result is passed on as the
	/// status; an unknown SKU gives a null product.
	/// </summary>
	public void Purchase( string sku ) => OnTransactionComplete?.Invoke( Store.Purchase( sku ) ?? StatusCompleted, sku, GetProduct( sku ) );
}
