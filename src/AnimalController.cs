/*
 * Keeps several copies of one multi-species animal model in step with the player's species, and
 * drives a row of selection display objects. Awake takes the scene's "AllAnimal" root as the live
 * model and clones it once under the first target point. Start clones it again under every entry
 * of Game.Instance.nowList and collects all copies into allAnimalList. When PlayerData raises
 * gameStart, InitAnimal resets the chosen species on the live model and its target copy, and
 * ChangeAnimal then shows only that species on every collected copy. Species are addressed only by
 * child position, Sheep at 0 to Chameleon at 9, so that order must hold under every copy and under
 * "AllAnimalShow".
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Must sit on the same GameObject as a Game component, because Awake reads targetList through
/// GetComponent&lt;Game&gt;() while Start reads nowList through the static Game.Instance.
/// </summary>
public class AnimalController : MonoBehaviour
{
    /// <summary>
    /// The live model root. Awake replaces any value assigned in the Inspector with the scene
    /// object named "AllAnimal", and Start later moves it under nowList[0]. Its children 0 to 9 are
    /// the species models that NowAnimal and InitAnimalEvent index into.
    /// </summary>
    public Transform nowAnimal;
    /// <summary>
    /// Clone of nowAnimal created in Awake under targetList[0] and never reassigned afterwards.
    /// TargetAnimal and InitAnimalEvent index into it exactly as they index into nowAnimal.
    /// </summary>
    public Transform targetAnimal;
    /// <summary>
    /// Root of the selection display objects, found by the name "AllAnimalShow" in Awake.
    /// AnimalShowUI and AnimalFirstShowUI toggle its children 0 to 10, so all eleven must exist.
    /// </summary>
    public Transform allAnimalShow;
    /// <summary>
    /// Every model copy that ChangeAnimal and ChangeColor walk over. After Start it holds one clone
    /// per nowList entry, then targetAnimal, then nowAnimal, so three nowList entries give five
    /// items. The list is public and therefore serialized, so any Transforms set in the Inspector
    /// stay ahead of these and are processed too.
    /// </summary>
    public List<Transform> allAnimalList = new List<Transform>();

    /// <summary>
    /// Runs before this component's Start, so nowAnimal and targetAnimal are both set before Start
    /// clones nowAnimal again and subscribes to gameStart.
    /// </summary>
    private void Awake()
    {
        // GameObject.Find only sees active objects. If no active "AllAnimal" exists it returns
        // null, reading .transform throws, and the rest of Awake never runs.
        nowAnimal = GameObject.Find("AllAnimal").transform;
        // The same rule applies here: a missing or inactive "AllAnimalShow" makes Awake throw at
        // this point, and targetAnimal is then never created.
        allAnimalShow = GameObject.Find("AllAnimalShow").transform;
        // Instantiate with a parent takes position and rotation in world space, so the copy sits
        // 0.5 units further along world z than targetList[0] and becomes its child. It copies
        // nowAnimal with the child active states it has now, before Start reparents the original.
        targetAnimal = Instantiate(nowAnimal, GetComponent<Game>().targetList[0].position + new Vector3(0, 0, 0.5f), Quaternion.Euler(180, -45, -180), GetComponent<Game>().targetList[0]);
    }
    void Start()
    {
        // Makes one clone per nowList entry, each a child of that entry. An empty nowList adds no
        // clones.
        foreach (var item in Game.Instance.nowList)
        {
            // The clones start at world position (-100, -100, -100) rather than at their parent's
            // position, and use the same rotation as targetAnimal.
            var animal = Instantiate(nowAnimal, new Vector3(-100, -100, -100), Quaternion.Euler(180, -45, -180), item);
            allAnimalList.Add(animal);
        }
        // Only the original moves under nowList[0], and only after the clones are made. Assigning
        // Transform.parent keeps its world position and rotation. If nowList is empty, this index
        // throws after the loop has done nothing.
        nowAnimal.parent = Game.Instance.nowList[0];
        // A multicast delegate calls its handlers in subscription order. So on gameStart,
        // InitAnimal runs first and calls IsFall on the species child, and only then does
        // ChangeAnimal activate that child.
        PlayerData.Instance.gameStart += InitAnimal;
        // Both handlers read PlayerData.Instance.AnimalSpecies when they are called, not a value
        // captured at subscription.
        PlayerData.Instance.gameStart += ChangeAnimal;
        // targetAnimal and nowAnimal are appended last. Right after Start, indexes 0 to
        // nowList.Count-1 are the clones (after any Inspector entries) and the final item is
        // nowAnimal.
        allAnimalList.Add(targetAnimal);
        // nowAnimal now shares its parent with the first clone. Both are in the list, and both get
        // toggled by ChangeAnimal and recolored by ChangeColor.
        allAnimalList.Add(nowAnimal);
    }

    /// <summary>
    /// Empty; all work happens in Awake, Start, the gameStart handlers and the public methods.
    /// </summary>
    void Update()
    {
        
    }
    /// <summary>
    /// Removes the same two handlers that Start added, so a later gameStart does not call into this
    /// destroyed component and its list of destroyed transforms. Removing a handler that was never
    /// added leaves a delegate unchanged, so this also holds if Start never ran.
    /// </summary>
    void OnDestroy()
    {
        PlayerData.Instance.gameStart -= InitAnimal;
        PlayerData.Instance.gameStart -= ChangeAnimal;
    }

    /// <summary>
    /// Resets the species model at child index num on the live model and on targetAnimal only; the
    /// nowList clones are not touched. Sub-object 1 is shown and sub-objects 2 to 4 are hidden,
    /// while sub-object 0 and any beyond 4 keep their state. num comes from InitAnimal in the range
    /// 0 to 9, and each species child needs at least five children of its own, or GetChild throws.
    /// </summary>
    private void InitAnimalEvent(int num)
    {
        nowAnimal.GetChild(num).GetChild(1).gameObject.SetActive(true);
        nowAnimal.GetChild(num).GetChild(2).gameObject.SetActive(false);
        nowAnimal.GetChild(num).GetChild(3).gameObject.SetActive(false);
        nowAnimal.GetChild(num).GetChild(4).gameObject.SetActive(false);
        targetAnimal.GetChild(num).GetChild(1).gameObject.SetActive(true);
        targetAnimal.GetChild(num).GetChild(2).gameObject.SetActive(false);
        targetAnimal.GetChild(num).GetChild(3).gameObject.SetActive(false);
        targetAnimal.GetChild(num).GetChild(4).gameObject.SetActive(false);

        // The animator calls come after the visibility changes, live model first and then the
        // target. Each species child must carry an AnimalAnimatorController, or the lookup finds
        // nothing and the call fails.
        nowAnimal.GetChild(num).GetComponent<AnimalAnimatorController>().IsFall();
        targetAnimal.GetChild(num).GetComponent<AnimalAnimatorController>().IsFall();
    }

    //动物初始化
    public void InitAnimal()
    {
        // Maps the species to its child index in the fixed order Sheep 0, Dog 1, Cow 2, Rabbit 3,
        // Deer 4, Frog 5, Hamster 6, Cat 7, Fox 8, Chameleon 9, the same order every method here
        // uses. For example, Rabbit fails the first three tests and calls InitAnimalEvent(3). A
        // species that matches none of the tests changes nothing.
        if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
        {
            InitAnimalEvent(0);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog)
        {
            InitAnimalEvent(1);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow)
        {
            InitAnimalEvent(2);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
        {
            InitAnimalEvent(3);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer)
        {
            InitAnimalEvent(4);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
        {
            InitAnimalEvent(5);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
        {
            InitAnimalEvent(6);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat)
        {
            InitAnimalEvent(7);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
        {
            InitAnimalEvent(8);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            // Chameleon maps to index 9, the same child whose renderers ChangeColor swaps.
            InitAnimalEvent(9);
        }
    }

    //动物变换
    public void ChangeAnimal()
    {
            // Shows exactly one of children 0 to 10 on every copy in allAnimalList and hides the
            // rest, using the same species-to-index order as InitAnimal. With Deer, for example,
            // child 4 is set active and children 0 to 3 and 5 to 10 are set inactive on each copy.
            // Child 10 is hidden by every branch. An unmatched species leaves all copies as they
            // were. Each copy, Inspector entries included, needs eleven children.
            if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
            {
                // This loop also covers the nowList clones, which InitAnimalEvent leaves alone, so
                // those clones get the visible species but not the sub-object reset.
                for (int i = 0; i < allAnimalList.Count; i++)
                {
                allAnimalList[i].GetChild(0).gameObject.SetActive(true);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
            }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(true);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(true);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(true);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(true);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }

        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(true);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
        {        
            for (int i = 0; i < allAnimalList.Count; i++)
                {           
                    allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(6).gameObject.SetActive(true);
                    allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                    allAnimalList[i].GetChild(10).gameObject.SetActive(false);
                }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(true);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
        {
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(true);
                allAnimalList[i].GetChild(9).gameObject.SetActive(false);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            // Chameleon shows child 9, which ChangeColor recolors on the same copies.
            for (int i = 0; i < allAnimalList.Count; i++)
            {
                allAnimalList[i].GetChild(0).gameObject.SetActive(false);
                allAnimalList[i].GetChild(1).gameObject.SetActive(false);
                allAnimalList[i].GetChild(2).gameObject.SetActive(false);
                allAnimalList[i].GetChild(3).gameObject.SetActive(false);
                allAnimalList[i].GetChild(4).gameObject.SetActive(false);
                allAnimalList[i].GetChild(5).gameObject.SetActive(false);
                allAnimalList[i].GetChild(6).gameObject.SetActive(false);
                allAnimalList[i].GetChild(7).gameObject.SetActive(false);
                allAnimalList[i].GetChild(8).gameObject.SetActive(false);
                allAnimalList[i].GetChild(9).gameObject.SetActive(true);
                allAnimalList[i].GetChild(10).gameObject.SetActive(false);
            }
        }
    }

    //获取当前动物
    public Transform NowAnimal()
    {
        // Returns the live model's child for the current species without changing any visibility,
        // so the result may still be inactive if ChangeAnimal has not run since the species
        // changed. For Cat it returns nowAnimal.GetChild(7).
        if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
        {
            return nowAnimal.GetChild(0);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog)
        {
            return nowAnimal.GetChild(1);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow)
        {
            return nowAnimal.GetChild(2);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
        {
            return nowAnimal.GetChild(3);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer)
        {
            return nowAnimal.GetChild(4);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
        {
            return nowAnimal.GetChild(5);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
        {
            return nowAnimal.GetChild(6);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat)
        {
            return nowAnimal.GetChild(7);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
        {
            return nowAnimal.GetChild(8);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            return nowAnimal.GetChild(9);
        }
        // For a species matching no branch, the whole multi-species root comes back instead of a
        // single species child, rather than null.
        return nowAnimal;
    }

    //获取预览动物
    public Transform TargetAnimal()
    {
        // Same lookup as NowAnimal, but on the clone Awake created under targetList[0]. For Fox it
        // returns targetAnimal.GetChild(8).
        if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
        {
            return targetAnimal.GetChild(0);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog)
        {
            return targetAnimal.GetChild(1);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow)
        {
            return targetAnimal.GetChild(2);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
        {
            return targetAnimal.GetChild(3);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer)
        {
            return targetAnimal.GetChild(4);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
        {
            return targetAnimal.GetChild(5);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
        {
            return targetAnimal.GetChild(6);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat)
        {
            return targetAnimal.GetChild(7);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
        {
            return targetAnimal.GetChild(8);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            return targetAnimal.GetChild(9);
        }
        // An unmatched species returns the targetAnimal root, as NowAnimal does for its model.
        return targetAnimal;
    }

    //获取选择动物的UI
    public Transform AnimalShowUI()
    {
        // Both selects and shows. The display child for PlayerData.Instance.chooseAnimal is
        // activated, the other ten of children 0 to 10 are deactivated, and the activated child is
        // returned. It reads chooseAnimal, not AnimalSpecies, so its choice is driven by a
        // separate field from the one the models follow. For Hamster, child 6 is shown and
        // returned.
        if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Sheep)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(true);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(0);

        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Dog)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(true);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(1);

        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cow)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(true);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(2);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Rabbit)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(true);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(3);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Deer)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(true);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(4);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Frog)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(true);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(5);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Hamster)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(true);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(6);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Cat)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(true);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(7);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Fox)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(true);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(8);
        }
        else if (PlayerData.Instance.chooseAnimal == AnimalSpecies.Chameleon)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(true);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(9);
        }
        // If chooseAnimal is none of the ten tested species, no child is toggled, the earlier
        // visibility stays, and the root itself is returned.
        return allAnimalShow;
    }

    //获取选择动物的UI
    public Transform AnimalFirstShowUI()
    {
        // Does the same toggling and return as AnimalShowUI, but is driven by AnimalSpecies, the
        // field InitAnimal and ChangeAnimal use, so the display matches the species shown on the
        // models. For Sheep, child 0 is shown and returned.
        if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(true);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(0);

        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(true);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(1);

        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(true);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(2);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(true);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(3);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(true);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(4);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(true);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(5);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(true);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(6);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(true);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(7);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(true);
            allAnimalShow.GetChild(9).gameObject.SetActive(false);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(8);
        }
        else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            allAnimalShow.GetChild(0).gameObject.SetActive(false);
            allAnimalShow.GetChild(1).gameObject.SetActive(false);
            allAnimalShow.GetChild(2).gameObject.SetActive(false);
            allAnimalShow.GetChild(3).gameObject.SetActive(false);
            allAnimalShow.GetChild(4).gameObject.SetActive(false);
            allAnimalShow.GetChild(5).gameObject.SetActive(false);
            allAnimalShow.GetChild(6).gameObject.SetActive(false);
            allAnimalShow.GetChild(7).gameObject.SetActive(false);
            allAnimalShow.GetChild(8).gameObject.SetActive(false);
            allAnimalShow.GetChild(9).gameObject.SetActive(true);
            allAnimalShow.GetChild(10).gameObject.SetActive(false);
            return allAnimalShow.GetChild(9);
        }
        // For an unmatched species nothing is toggled and the allAnimalShow root is returned.
        return allAnimalShow;
    }

    //换色
    public void ChangeColor()
    {
        // Acts only while the species is Chameleon; any other species returns without logging. It
        // recolors child 9 on every copy in allAnimalList, so the change is visible on each copy
        // where ChangeAnimal has activated that child.
        if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
        {
            // The three log calls only mark which path ran: this one on entry, the other two after
            // the day loop or the night loop.
            Debug.Log("1111111111111");
            // DayState selects the material pair: Day loads the variants ending in _1 and Night
            // those ending in _2. Any other DayState prints the entry log and changes nothing.
            if (PlayerData.Instance.DayState == DayState.Day)
            {
                for (int i = 0; i < allAnimalList.Count; i++)
                {
                    // Resources.Load takes a path relative to a Resources folder without the file
                    // extension, so these materials must live under Art/Animal/chameleon/Materials
                    // inside one. On each copy, grandchild 1 of child 9 gets chameleon_1 and the
                    // object at 3/1 under child 9 gets fk_chameleon_1. The loads run inside the
                    // loop, twice per copy.
                    allAnimalList[i].GetChild(9).GetChild(1).GetComponent<Renderer>().material = Resources.Load<Material>("Art/Animal/chameleon/Materials/chameleon_1");
                    allAnimalList[i].GetChild(9).GetChild(3).GetChild(1).GetComponent<Renderer>().material = Resources.Load<Material>("Art/Animal/chameleon/Materials/fk_chameleon_1");
                }
                Debug.Log("22222222222222");
            }
            else
            if (PlayerData.Instance.DayState == DayState.Night)
            {
                // Night mirrors the day loop, setting the _2 materials on the same two renderers
                // of every copy.
                for (int i = 0; i < allAnimalList.Count; i++)
                {
                    allAnimalList[i].GetChild(9).GetChild(1).GetComponent<Renderer>().material = Resources.Load<Material>("Art/Animal/chameleon/Materials/chameleon_2");
                    allAnimalList[i].GetChild(9).GetChild(3).GetChild(1).GetComponent<Renderer>().material = Resources.Load<Material>("Art/Animal/chameleon/Materials/fk_chameleon_2");
                }
                Debug.Log("33333333333333");
            }
        }
        
       
    }
}
