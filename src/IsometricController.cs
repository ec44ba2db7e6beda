/// <summary>
/// Stores the latest awakened instance in a static field.
/// </summary>
public class IsometricController : MonoBehaviourEx
{
	public static IsometricController Instance;

	void Awake() => Instance = this;
}
