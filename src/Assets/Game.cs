/*
 * Scene-wide registry reached through a static singleton that is assigned in Awake. AwakeEvent
 * finds four named scene objects, stores the children of the three layouts in lists, paints every
 * child black, and resets CellValue to zero on the target and now cells. One second after Start,
 * FindChameleon resolves the two chameleon transforms by child index and by name. Other scripts
 * read these fields through Instance, so they must wait until this Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;

public class Game : MonoBehaviour 
{
    /// <summary>
    /// Stays null until this Awake runs; a script that reads Instance in its own Awake may get
    /// null, depending on execution order.
    /// </summary>
    private static Game instance;
    public Style style;
    public Debugging debugging;
    public TargetCell_Rotate targetCell_Rotate;
    public TargetCell_Show targetCell_Show;
    public NowCell_Tap nowCell_Tap;
    public Prop_Tap prop_Tap;
    public NowCellButtom nowCellButtom;
    public Time_Controller time_Controller;
    public InitGame initGame;
    public AnimalController animalController;
    public NowCell_Show nowCell_Show;
    public ChangeLayout changeLayout;
    public AnimalTimeController animalTimeController;
    public ExitController exitController;
    public NewUI newUI;
    public UIEffect uiEffect;
    public Transform game;
    public Transform ui;
    public Transform targetChameleon;
    public Transform nowChameleon;
    public Transform targetLayout;
    public Transform nowLayout;
    public Transform nowLayoutButtom;
    public Transform background;
    /// <summary>
    /// Filled in AwakeEvent in child order, so an index in a list matches the child index in its
    /// layout.
    /// </summary>
    public List<Transform> targetList = new List<Transform>(0);
    public List<Transform> nowList = new List<Transform>(0);
    public List<Transform> nowListButtom = new List<Transform>(0);

    /// <summary>
    /// 單例模式
    /// </summary>
    public static Game Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        // Assigned before AwakeEvent so that Instance is already set while the lists are built.
        instance = this;
        AwakeEvent();
    }

    // Use this for initialization
    void Start () 
    {
        // Invoke finds the method by its string name, so renaming FindChameleon stops this call
        // with no compile error; both chameleon fields stay null for that first second.
        Invoke("FindChameleon", 1f);
    }

    // Update is called once per frame
    void Update () 
    {
        
	}

    /// <summary>
    /// 快速搜尋方法
    /// </summary>
    private void AwakeEvent()
    {
        // GameObject.Find returns only active objects; a missing name makes .transform throw.
        targetLayout = GameObject.Find("TargetLayout").transform;
        nowLayout = GameObject.Find("NowLayout").transform;
        nowLayoutButtom = GameObject.Find("NowLayoutButtom").transform;
        background = GameObject.Find("_Background").transform;

        // Enumerating a Transform visits only its direct children; each child must carry a
        // Renderer and a CellValue, or GetComponent returns null and the line throws.
        foreach (Transform item in targetLayout)
        {
            targetList.Add(item);
            item.GetComponent<Renderer>().material.color = Color.black;
            item.GetComponent<CellValue>().cell_Value = 0;
        }
        foreach (Transform item in nowLayout)
        {
            nowList.Add(item);
            item.GetComponent<Renderer>().material.color = Color.black;
            item.GetComponent<CellValue>().cell_Value = 0;
        }
        // Bottom cells are painted black, but their CellValue is not reset.
        foreach (Transform item in nowLayoutButtom)
        {
            nowListButtom.Add(item);
            item.GetComponent<Renderer>().material.color = Color.black;
        }
    }

    /// <summary>
    /// 變色龍尋找方法
    /// </summary>
    private void FindChameleon()
    {
        // The tenth child (index 9) of the first grandchild; a shorter hierarchy throws.
        targetChameleon = targetLayout.GetChild(0).GetChild(0).GetChild(9);
        // Find searches only the direct children of the second grandchild and returns null when no
        // child is named Chameleon.
        nowChameleon = nowLayout.GetChild(0).GetChild(1).transform.Find("Chameleon");
    }

}
