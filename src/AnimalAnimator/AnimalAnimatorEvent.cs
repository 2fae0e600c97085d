/*
 * Shows or hides child objects by index according to the game mode and the player's animal
 * species, and changes the start size of two nested particle systems. Start caches the game
 * screen, which is the fifth child of the UI root, and one second later caches the third child as
 * trans. _IsDay and _IsNight do nothing until that lookup has run. _Death2Cube swaps which
 * children are visible, but only while the game screen is active. _DropStart and _DropEnd set the
 * particle start size to 0.1 and 0.
 */
using UnityEngine;

public class AnimalAnimatorEvent : MonoBehaviour
{
    Transform trans;
    Transform game;
    Transform ui;
    Transform gameScreen;
    Transform _parent_parent;
    Transform _parent;
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        game = Game.Instance.game;
        ui = Game.Instance.ui;
        gameScreen = ui.GetChild(4);

        // Invoke looks the method up by its string name and runs it after one second, so trans
        // stays null until then.
        Invoke("Find_zzz", 1);

    }

    void Find_zzz()
    {
        // Index 2 is the third child, and GetChild throws if there are fewer than three children.
        trans = this.transform.GetChild(2);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Outside time mode the child is hidden. In time mode it is shown for Hamster, Cat and Fox,
    /// hidden for the other species listed, and left unchanged for any species not listed.
    /// </summary>
    void _IsDay()
    {
        if (trans)
        {
            if (PlayerData.Instance.GameModeState != GameModeState.TimeMode)
            {
                trans.gameObject.SetActive(false);
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
            {
                trans.gameObject.SetActive(false);
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
            {
                trans.gameObject.SetActive(true);
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
            {
                trans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// This mirrors _IsDay: in time mode the child is shown for Sheep, Dog, Cow, Rabbit, Deer and
    /// Frog and hidden for Hamster, Cat, Fox and Chameleon.
    /// </summary>
    void _IsNight()
    {
        if (trans)
        {
            if (PlayerData.Instance.GameModeState != GameModeState.TimeMode)
            {
                this.transform.GetChild(2).gameObject.SetActive(false);
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
            {
                trans.gameObject.SetActive(true);
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
            {
                trans.gameObject.SetActive(false);

            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
            {
                trans.gameObject.SetActive(false);
            }
        }

    }

    void _Death2Cube()
    {
        // If the game screen is inactive, the swap is skipped and the children keep their current
        // state.
        if (gameScreen.gameObject.activeSelf == false)
        {
            return;
        }
        // Children 1 and 2 are hidden and children 3 and 4 are shown, so the object needs at least
        // five children.
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(2).gameObject.SetActive(false);
        transform.GetChild(3).gameObject.SetActive(true);
        transform.GetChild(4).gameObject.SetActive(true);
    }

    void _DropStart()
    {
        // MainModule is a struct that forwards to its particle system, so setting startSize on
        // this local copy still changes the system.
        ParticleSystem.MainModule _dropMain = transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>().main;
        ParticleSystem.MainModule _dropLineMain = transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().main;
        _dropMain.startSize = 0.1f;
        _dropLineMain.startSize = 0.1f;
    }
    void _DropEnd()
    {
        ParticleSystem.MainModule _dropMain = transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>().main;
        ParticleSystem.MainModule _dropLineMain = transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().main;
        // A start size of 0 makes newly emitted particles zero-sized without stopping emission.
        _dropMain.startSize = 0f;
        _dropLineMain.startSize = 0f;
    }
}
