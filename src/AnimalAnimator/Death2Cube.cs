/*
 * Ends the game through the UI and hides drop particles on the parent object. Start caches the UI
 * root, _ShowUI calls GameOver on its NewUI component, and _ActiveFalse_Drop sets the start size
 * of the parent's particle pair to zero.
 */
using UnityEngine;

public class Death2Cube: MonoBehaviour
{
    Animator animal;
    Transform ui;
    // Use this for initialization
    private void Awake()
    {
    }
    void Start()
    {
        animal = GetComponent<Animator>();
        ui = Game.Instance.ui;

    }

    // Update is called once per frame
    void Update()
    {

    }

    void _ShowUI()
    {
        // Game over is skipped when the grandparent's name is exactly "AllAnimal(Clone)".
        if (transform.parent.parent.name == "AllAnimal(Clone)")
        {
            return;
        }
        Debug.Log("Death2Cube--------------Bug");

        ui.GetComponent<NewUI>().GameOver();
    }
    void _ActiveFalse_Drop()
    {
        Debug.Log("Death2Cube--------------11111111111111111111111Bug");
        ParticleSystem.MainModule _dropMain = transform.parent.GetChild(0).GetChild(0).GetComponent<ParticleSystem>().main;
        ParticleSystem.MainModule _dropLineMain = transform.parent.GetChild(0).GetChild(0).GetChild(0).GetComponent<ParticleSystem>().main;
        _dropMain.startSize = 0f;
        _dropLineMain.startSize = 0f;
    }
}
