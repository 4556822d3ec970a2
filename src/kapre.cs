/// <summary>
/// Declares a serializable MonoBehaviour with no fields or methods.
/// </summary>
[System.Serializable()]
public class kapre : UnityEngine.MonoBehaviour
{
}
