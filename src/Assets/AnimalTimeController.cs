/*
 * Maps the current day/night state and animal species, both read from the PlayerData singleton, to
 * a small integer. Day and night swap the values for two groups of species, Chameleon gets the
 * same value in both, and anything unmatched yields 0.
 */
using UnityEngine;

public class AnimalTimeController : MonoBehaviour 
{

    // Use this for initialization
    void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update () 
    {
		
	}

    /// <summary>
    /// 時間
    /// </summary>
    /// <returns></returns>
    public int TimeLeft()
    {
        #region 白天
        // Only Day and Night are handled; any other DayState value skips both blocks and reaches
        // the final return of 0.
        if (PlayerData.Instance.DayState == DayState.Day)
        {
            // default(AnimalSpecies) is the enum's zero value, so an unset species is grouped with
            // Dog, Cow, Rabbit, Deer and Frog; for example a Dog yields 5 by day and 3 by night.
            if (PlayerData.Instance.AnimalSpecies == default(AnimalSpecies) ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog       ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow       ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit    ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer      ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
            {
                return 5;
            }

            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster   ||
                     PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat       ||
                     PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
            {
                // Hamster, Cat and Fox get the reverse of the first group: 3 by day, 5 by night.
                return 3;
            }

            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
            {
                // Chameleon gets 5 in both states.
                return 5;
            }

            else
            {
                // A species outside every listed group yields 0.
                return 0;
            }
        }
        #endregion
        else if (PlayerData.Instance.DayState == DayState.Night)
        {
            #region 晚上
            if (PlayerData.Instance.AnimalSpecies == default(AnimalSpecies) ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog     ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow     ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit  ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer    ||
                PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
            {
                return 3;
            }

            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster   ||
                     PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat       ||
                     PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
            {
                return 5;
            }


            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
            {
                return 5;
            }

            else
            {
                return 0;
            }
            #endregion
        }
        // Reached only when DayState is neither Day nor Night.
        return 0;
    }

}
