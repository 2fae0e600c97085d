/*
 * Randomly picks one of four styles into shared player data on wake, then at start loads the
 * background material from the player data's path onto the game's background renderer.
 */
using UnityEngine;

public class Style : MonoBehaviour
{
    private void Awake()
    {
        // Integer Range excludes the maximum, giving 1 to 4, one per branch.
        var indexStyle = Random.Range(1, 5);
        if (indexStyle == 1)
        {
            PlayerData.Instance.StyleState = StyleState.Style_1;
        }
        else if (indexStyle == 2)
        {
            PlayerData.Instance.StyleState = StyleState.Style_2;
        }
        else if (indexStyle == 3)
        {
            PlayerData.Instance.StyleState = StyleState.Style_3;
        }
        else if (indexStyle == 4)
        {
            PlayerData.Instance.StyleState = StyleState.Style_4;
        }
    }

    // Start is called before the first frame update
    private void Start()
    {
        // Start follows this object's Awake, so the style is already set here.
        Game.Instance.background.GetComponent<Renderer>().material =
            Resources.Load<Material>(PlayerData.Instance.BackgroundMaterialPath());
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
