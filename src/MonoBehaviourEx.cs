/*
 * Behaviour base with an overridable OnDestroy that does nothing here.
 */
using UnityEngine;

public class MonoBehaviourEx : MonoBehaviour
{
	protected virtual void OnDestroy() { }
}
