/*
 * Picks one number from 1 to 5 at start, then loads the matching texture from Resources into the
 * RawImage of each of the five assigned transforms, so every layer shows the same picture.
 * RandomBackground holds the table from number to path.
 */
using UnityEngine;

public class BackgroundManager : MonoBehaviour
{
    public Transform bg1;
    public Transform bg2;
    public Transform bg3;
    public Transform bg4;
    public Transform bg5;
    private void Start()
    {
        // Random.Range with int arguments excludes the upper bound, so i is 1 to 5 and always
        // matches a case in RandomBackground.
        int i = Random.Range(1, 6);
        bg1.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load<Texture>(RandomBackground(i));
        bg2.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load<Texture>(RandomBackground(i));
        bg3.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load<Texture>(RandomBackground(i));
        bg4.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load<Texture>(RandomBackground(i));
        bg5.GetComponent<UnityEngine.UI.RawImage>().texture = Resources.Load<Texture>(RandomBackground(i));
    }
    private void Update()
    {

    }

    private string RandomBackground(int i)
    {
        if (i == 1)
        {
            return "Art/Model/bg";
        }
        else if (i == 2)
        {
            return "Art/Material/2/bg_n2";
        }
        else if (i == 3)
        {
            return "Art/Material/6/bg_n3";
        }
        else if (i == 4)
        {
            return "Art/Material/4/bg_n4";
        }
        else if (i == 5)
        {
            return "Art/Material/5/bg_n5";
        }
        return string.Empty;
    }
}
