// Stand-in for Unity's UI images.
namespace UnityEngine.UI;

public class RawImage : Component { public Texture2D texture; }

public class Image : Component { public Sprite sprite; }
