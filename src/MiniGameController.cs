/*
 * Base game holding its activator and a hint manager bound to it.
 */
using UnityEngine;

public class MiniGameController
{
	public MonoBehaviour BaseActivator;
	public HOHintManager HintManager;

	public MiniGameController() { HintManager = new HOHintManager( this ); }
}
