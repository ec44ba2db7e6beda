/*
 * Creates a game with its activator set and records it as Current.
 */
using UnityEngine;

public static class MiniGameControllerFactory
{
	public static MiniGameController Current;

	public static T Create<T>( MonoBehaviour activator ) where T : MiniGameController, new() => (T)( Current = new T { BaseActivator = activator } );
}
