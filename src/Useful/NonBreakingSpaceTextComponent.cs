/*
 * Whenever the attached Text rebuilds its vertices, ordinary spaces are replaced with U+00A0, so
 * line wrapping cannot break at them.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class NonBreakingSpaceTextComponent : MonoBehaviour
{
    public static readonly string no_breaking_space = "\u00A0";
    protected Text text;

    // Use this for initialization
    void Start()
    {
        text = GetComponent<Text>();
        text.RegisterDirtyVerticesCallback(OnTextChange);
    }
    public void OnTextChange()
    {
        // Setting text dirties the vertices again and re-enters this callback. On that second pass
        // no spaces are left, so the callback changes nothing.
        if (text.text.Contains(" "))
        {
            text.text = text.text.Replace(" ", no_breaking_space);
        }
    }
}
