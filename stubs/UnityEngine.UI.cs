// Stands in for Unity's UI: a Text is only its string.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
