// Stand-in for the NGUI widgets: they draw nothing.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }

public class UISprite : MonoBehaviour { public UIAtlas atlas; public string spriteName; }

public class UIAtlas : Object { }

public class UIGrid : MonoBehaviour { public void Reposition() { } }
