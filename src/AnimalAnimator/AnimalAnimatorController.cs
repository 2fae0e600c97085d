/*
 * Drives the Animator on the same GameObject through the "IsDay" bool and the "IsCall", "IsFall"
 * and "IsDeath" triggers. Awake caches the Animator before any other method uses it, and every
 * enable resets the object to the day state. IsCall reads the PlayerData singleton: while the game
 * state is Start, only species listed for the current day or night state play the call, and in any
 * other game state the call always plays.
 */
using UnityEngine;

public class AnimalAnimatorController : MonoBehaviour
{
    Animator animal;

    private void Awake()
    {
        // Needs an Animator on this GameObject, because every later call goes through this cached
        // reference.
        animal = GetComponent<Animator>();
    }
    // Use this for initialization
    void Start()
    {

    }

    private void OnEnable()
    {
        // Awake runs before OnEnable, so the cached Animator is already set when the day state is
        // reset here on each enable.
        IsDay(true);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The two branches together cover every bool value, so the argument ends up as the Animator's
    /// IsDay value.
    /// </summary>
    public void IsDay(bool isDay)
    {
        if (isDay)
        {
            animal.SetBool("IsDay", true);
        }
        else if (!isDay)
        {
            animal.SetBool("IsDay", false);
        }
    }

    public void IsCall()
    {
        if (PlayerData.Instance.GameState == GameState.Start)
        {
            if (PlayerData.Instance.DayState == DayState.Day)
            {
                // Chameleon is in both the day list and the night list, so it calls in either
                // state; a Cat during Start by day gets no trigger.
                if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
                {
                    animal.SetTrigger("IsCall");
                }
            }
            else if (PlayerData.Instance.DayState == DayState.Night)
            {
                if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
                {
                    animal.SetTrigger("IsCall");
                }
            }
        }
        else
        {
            // Any game state other than Start skips the species filter.
            animal.SetTrigger("IsCall");
        }
    }

    public void IsFall()
    {
        animal.SetTrigger("IsFall");
    }

    public void IsDeath()
    {
        animal.SetTrigger("IsDeath");
    }
}
