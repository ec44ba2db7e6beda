/*
 * Awake loads the data tree and texts, then builds the products manager, which reads the tree, so
 * the order matters; Update ticks the player's amulet timers by frame time.
 */
using UnityEngine;

public class InstancesManager : MonoBehaviourEx
{
	public static DataNode Data;
	public static LocalizationManager LocalizationManager;
	public static ProductsManager ProductsManager;
	public static bool Exited;

	void Awake()
	{
		Data = DataNode.Load( Resources.Load<TextAsset>( "Data" ).text );
		LocalizationManager = new LocalizationManager( Resources.Load<TextAsset>( "Localization" ).text );
		ProductsManager = new MobileProductsManager();
	}

	void Update() => Singleton<PlayerController>.Instance.Modifiers.Update( Time.deltaTime );

	void OnApplicationQuit() => Exited = true;
}
