/*
 * Handles the player's taps on the tile grid each frame and checks whether the grid now matches
 * the target pattern. A mouse click, or a touch reported as mouse input, is raycast against layer
 * 12. The hit tile's cell_Value is cycled and its material swapped, and the tile at the same index
 * in nowListButtom is repainted to match. On release, CompareResult turns targetList and nowList
 * into digit strings; when they are equal it starts Success, which updates score, level and money
 * in PlayerData and then calls Game's initGame for the next round. The three lists are shared with
 * Game.Instance and must be index-aligned for the lookup methods to pair tiles.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using System.Text;
using UnityEngine.EventSystems;

public class NowCell_Tap : MonoBehaviour
{
    /// <summary>
    /// Starts as an empty list and is replaced in StartEvent by Game's own list, so both objects
    /// read the same target cells; index i pairs with nowList[i].
    /// </summary>
    private List<Transform> targetList = new List<Transform>(0);
    /// <summary>
    /// Tiles the player changes; CompareResult reads their cell_Value in list order, and the lookup
    /// methods map index i here to index i in nowListButtom and targetList.
    /// </summary>
    private List<Transform> nowList = new List<Transform>(0);
    /// <summary>
    /// Mirror tiles that only follow the tapped tiles; they are never raycast here and are reached
    /// only through CorrespondCell or AddList.
    /// </summary>
    private List<Transform> nowListButtom = new List<Transform>(0);
    /// <summary>
    /// Tiles gathered during one press in MobileEnd and PCEnd, each followed by its partner from
    /// AddList, so every tile is toggled once on release; a new empty list replaces it afterwards.
    /// </summary>
    private List<Transform> tapList = new List<Transform>(0);
    /// <summary>
    /// Reset to 0 by CreateMouseEvent; CreateMouse calls that method only once this is 0.5 or more.
    /// </summary>
    private float curTime = 0;
    /// <summary>
    /// Last transform under the pointer; the drag handlers compare against it so a held pointer
    /// toggles a tile only when it moves onto a different one.
    /// </summary>
    private Transform oldTrans;
    private Transform sheepTrans;
    private Transform sheepPrefab;
    /// <summary>
    /// Used in Whac_A_Mole mode to spawn cells once PlayerData.CurTime2 reaches 2.5.
    /// </summary>
    private NowCell_Show nowCell_Show;
    /// <summary>
    /// A private clone of the Effect_Tap object parked at (-100,-100,-100); TapEffect_Light clones
    /// it again for each tap.
    /// </summary>
    private GameObject effect_tap;
    /// <summary>
    /// Looked up by name in Start after StartEvent; BreakIce clones it at the tile.
    /// </summary>
    private GameObject effect_breakice;
    /// <summary>
    /// Particle system on the first child of Effect_Success; it is stopped and then played so a win
    /// restarts it from the beginning.
    /// </summary>
    private ParticleSystem effect_success;
    bool cellFound;
    /// <summary>
    /// Set while a Success coroutine runs, so repeated matching calls to CompareResult start only
    /// one; cleared at the end of Success.
    /// </summary>
    bool isSucceeding;
    /// <summary>
    /// Pool of cell numbers that CreateMouseEvent may light; 4 and 8 are absent. A number is
    /// removed when drawn and added back by the timer coroutines, and CellEvent receives it minus
    /// one as a nowList index, so 1 lights nowList[0] and 11 lights nowList[10].
    /// </summary>
    public List<int> usedCell = new List<int>()
    {
        1,
        2,
        3,
        5,
        6,
        7,
        9,
        10,
        11,
    };
    /// <summary>
    /// StartEvent must run first because it fills the shared lists and effect references;
    /// GameObject.Find only returns active objects, so Effect_BreakIce must be active at this
    /// point.
    /// </summary>
    void Start()
    {
        StartEvent();
        effect_breakice = GameObject.Find("Effect_BreakIce");
    }
    /// <summary>
    /// All input handling runs through UpdateEvent once per frame.
    /// </summary>
    void Update()
    {
        UpdateEvent();
    }
    /// <summary>
    /// Copies references from the Game.Instance singleton, so Game must have created its lists and
    /// controllers before this Start runs.
    /// </summary>
    void StartEvent()
    {
        targetList = Game.Instance.targetList;
        nowList = Game.Instance.nowList;
        nowListButtom = Game.Instance.nowListButtom;
        sheepTrans =Game.Instance.animalController.nowAnimal;
        nowCell_Show = Game.Instance.nowCell_Show;
        // The template is cloned far out of view so later Instantiate calls copy this private
        // instance rather than the scene object.
        effect_tap =
            Instantiate(GameObject.Find("Effect_Tap"), new Vector3(-100, -100, -100),
                Quaternion.Euler(0, 0, 0));
        // Requires Effect_Success to exist and to have a first child carrying a ParticleSystem.
        effect_success = GameObject.Find("Effect_Success").transform.GetChild(0).GetComponent<ParticleSystem>();
    }
    /// <summary>
    /// Both branches call PCEnd3, so phones and desktop share the mouse-based handler; Unity
    /// reports a single touch as mouse button 0 by default.
    /// </summary>
    void UpdateEvent()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            PCEnd3();
        }
        else
        {
            PCEnd3();
        }
    }
    /// <summary>
    /// Collects every tile under one finger while the touch begins or moves, then toggles them all
    /// when the touch ends and compares the grid.
    /// </summary>
    void MobileEnd()//手指1 
    {
        if (PlayerData.Instance.GameState == GameState.Start)//游戏中
        {
            PlayerData.Instance.Time_use = (int)(PlayerData.Instance.Time_use + Time.deltaTime);

            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began ||
                    Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                    RaycastHit hit; //用于获取碰撞器    

                    // The mask 1 << 12 equals 4096 and selects layer 12 alone, and hits beyond 100
                    // units are ignored, so only grid tiles register.
                    bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    

                    if (!isCollider)
                    {
                        return;
                    }

                    // The first hit seeds tapList with the tile and its partner; the loop below
                    // then finds it present, so it is not added twice. Touching A, B, then A again
                    // yields [A, A', B, B'].
                    bool alreadyTapped = false;
                    if (tapList.Count == 0)
                    {
                        tapList.Add(hit.transform);
                        AddList(hit.transform);
                    }
                    for (int i = 0; i < tapList.Count; i++)
                    {
                        if (hit.transform == tapList[i])
                        {
                            alreadyTapped = true;
                        }
                    }

                    if (!alreadyTapped)
                    {
                        tapList.Add(hit.transform);
                        AddList(hit.transform);
                    }
                }

                // Each gathered tile, partners included, flips between 0 and 1 by its own value;
                // tiles holding any other value are left as they are.
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    if (tapList.Count != 0)
                    {
                        for (int i = 0; i < tapList.Count; i++)
                        {

                            if (tapList[i].gameObject.GetComponent<CellValue>().cell_Value == 0)
                            {
                                tapList[i].GetComponent<CellValue>().cell_Value = 1;
                                tapList[i].GetComponent<Renderer>().material =
                                    Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            }
                            else if (tapList[i].gameObject.GetComponent<CellValue>().cell_Value == 1)
                            {
                                tapList[i].GetComponent<CellValue>().cell_Value = 0;
                                tapList[i].GetComponent<Renderer>().material =
                                    Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            }
                        }

                        CompareResult();
                        // A fresh list ensures the next touch starts with nothing collected.
                        tapList = new List<Transform>(0);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Mouse counterpart of MobileEnd: tiles are collected while button 0 is held and toggled
    /// together when it is released.
    /// </summary>
    void PCEnd()//手指1 
    {
        if (PlayerData.Instance.GameState == GameState.Start)//游戏中
        {
            PlayerData.Instance.Time_use = (int)(PlayerData.Instance.Time_use + Time.deltaTime);
            if (Input.GetMouseButton(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                RaycastHit hit; //用于获取碰撞器    

                bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    

                if (!isCollider)
                {
                    return;
                }

                bool alreadyTapped = false;
                if (tapList.Count == 0)
                {
                    tapList.Add(hit.transform);
                    AddList(hit.transform);
                }
                for (int i = 0; i < tapList.Count; i++)
                {
                    if (hit.transform == tapList[i])
                    {
                        alreadyTapped = true;
                    }
                }

                if (!alreadyTapped)
                {
                    tapList.Add(hit.transform);
                    AddList(hit.transform);
                }
            }

            // Release is handled only when something was collected, so a click that missed every
            // tile does not call CompareResult.
            if (Input.GetMouseButtonUp(0))
            {
                if (tapList.Count != 0)
                {
                    foreach (var t in tapList)
                    {
                        if (t.gameObject.GetComponent<CellValue>().cell_Value == 0)
                        {
                            t.GetComponent<CellValue>().cell_Value = 1;
                            t.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                        }
                        else if (t.gameObject.GetComponent<CellValue>().cell_Value == 1)
                        {
                            t.GetComponent<CellValue>().cell_Value = 0;
                            t.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                        }
                    }

                    CompareResult();
                    tapList = new List<Transform>(0);
                }
            }
        }
    }
    /// <summary>
    /// Toggles a tile as soon as a touch begins and again whenever a moving touch reaches a new
    /// tile; the partner only gets the new material, not a new cell_Value.
    /// </summary>
    void MobileEnd2()//手指2 
    {
        if (PlayerData.Instance.GameState == GameState.Start)//游戏中
        {
            PlayerData.Instance.Time_use = (int)(PlayerData.Instance.Time_use + Time.deltaTime);
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                    RaycastHit hit; //用于获取碰撞器    

                    bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测   
                    if (isCollider)
                    {
                        if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 1;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                        }
                    }

                    // After a miss hit.transform is null, so the next tile hit counts as a new
                    // tile.
                    oldTrans = hit.transform;
                }


                else if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                    RaycastHit hit; //用于获取碰撞器    

                    bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    
                    // A moving touch toggles only on entering a different tile; staying on one
                    // tile for many frames changes it once.
                    if (hit.transform != oldTrans && isCollider)
                    {
                        if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 1;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                        }
                    }

                    oldTrans = hit.transform;
                }
            }

            // The grid is compared when the mouse button (or a touch reported as it) is released.
            if (Input.GetMouseButtonUp(0))
            {
                CompareResult();
            }
        }
    }
    /// <summary>
    /// The press is a small state machine on FingerState: the first hit while Click switches to
    /// Slide and toggles; while Slide, each newly entered tile toggles; release returns to Click
    /// and compares.
    /// </summary>
    void PCEnd2()//手指2 
    {
        if (PlayerData.Instance.GameState == GameState.Start)//游戏中
        {
            PlayerData.Instance.Time_use = (int)(PlayerData.Instance.Time_use + Time.deltaTime);
            if (Input.GetMouseButton(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                RaycastHit hit; //用于获取碰撞器    

                bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    
                if (isCollider && PlayerData.Instance.FingerState == FingerState.Click)
                {
                    PlayerData.Instance.FingerState = FingerState.Slide;
                    if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                    {
                        hit.transform.GetComponent<CellValue>().cell_Value = 1;
                        hit.transform.GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                        CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                    }
                    else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                    {
                        hit.transform.GetComponent<CellValue>().cell_Value = 0;
                        hit.transform.GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                        CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                    }

                    // Both the tapped tile and its partner play their own CellValue tap effect.
                    hit.transform.GetComponent<CellValue>().TapEffects();
                    CorrespondCell(hit.transform).GetComponent<CellValue>().TapEffects();
                }

                else if ((hit.transform != oldTrans && isCollider && PlayerData.Instance.FingerState == FingerState.Slide))
                {
                    if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                    {
                        hit.transform.GetComponent<CellValue>().cell_Value = 1;
                        hit.transform.GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                        CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                    }
                    else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                    {
                        hit.transform.GetComponent<CellValue>().cell_Value = 0;
                        hit.transform.GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                        CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                            Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                    }

                    hit.transform.GetComponent<CellValue>().TapEffects();
                    CorrespondCell(hit.transform).GetComponent<CellValue>().TapEffects();
                }

                // Updated on every held frame, even after a miss, so leaving the grid and coming
                // back onto the same tile toggles it again.
                oldTrans = hit.transform;
            }

            if (Input.GetMouseButtonUp(0))
            {
                PlayerData.Instance.FingerState = FingerState.Click;
                CompareResult();
            }
        }
    }
    /// <summary>
    /// The handler that runs every frame, with separate branches for time, endless and whack-a-mole
    /// modes. Only the frame the button goes down is handled, so one click changes one tile even
    /// though FingerState is set to Slide. Clicks that land on UI are dropped through
    /// IsPointerOverGameObject.
    /// </summary>
    void PCEnd3()//手指2 
    {
        if (PlayerData.Instance.GameState == GameState.Start)//游戏中
        {
            // Accumulates seconds with no truncation; Success compares it against 3 seconds in
            // TimeMode and 1 second in EndlessMode and uses it in the time bonus otherwise.
            PlayerData.Instance.Time_use += Time.deltaTime;
            if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
            {
                if (Input.GetMouseButtonDown(0) && !IsPointerOverGameObject(Input.mousePosition))
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                    RaycastHit hit; //用于获取碰撞器    

                    bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    
                    if (isCollider && PlayerData.Instance.FingerState == FingerState.Click)
                    {
                        // Reads nowList from a Game component on this same GameObject, so one must
                        // be attached here; clicking the first tile also makes the current animal
                        // react.
                        if (hit.transform == GetComponent<Game>().nowList[0])
                        {
                            Game.Instance.animalController.NowAnimal().GetComponent<AnimalAnimatorController>().IsCall();
                            // Random.Range with int arguments excludes the upper bound, so this
                            // returns 0 or 1 and the sound plays on about half of these clicks,
                            // and only for the species listed for the current day or night state.
                            if (Random.Range(0, 2) == 1)
                            {
                                if (PlayerData.Instance.DayState == DayState.Day)
                                {
                                    if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
                                    {
                                        AudioManager.Instance.AnimalAudioEvent("Interact");
                                    }
                                }

                                if (PlayerData.Instance.DayState == DayState.Night)
                                {
                                    if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
                                    {
                                        AudioManager.Instance.AnimalAudioEvent("Interact");
                                    }

                                }
                            }
                        }
                        PlayerData.Instance.FingerState = FingerState.Slide;
                        // The value cycles as 0 to 1 and 1 to 0, while 2 drops straight to 0 with
                        // an ice sound and effect; the partner tile only follows the material.
                        if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 1;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());

                            AudioManager.Instance.TapAudioEvent("Normal");
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());

                            AudioManager.Instance.TapAudioEvent("Normal");
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 2)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            AudioManager.Instance.TapAudioEvent("Ice");
                            BreakIce(hit.transform);
                        }
                        // Every handled click spawns the light flash and bounces both layouts,
                        // whatever the cell value was.
                        TapEffect_Light(hit.transform);
                        TapEffects();
                    }

                    oldTrans = hit.transform;
                }


            }
            else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
            {
                if (Input.GetMouseButtonDown(0) && !IsPointerOverGameObject(Input.mousePosition))
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                    RaycastHit hit; //用于获取碰撞器    

                    bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    
                    if (isCollider && PlayerData.Instance.FingerState == FingerState.Click)
                    {
                        if (hit.transform == GetComponent<Game>().nowList[0])
                        {
                            Game.Instance.animalController.NowAnimal().GetComponent<AnimalAnimatorController>().IsCall();
                            if (Random.Range(0, 2) == 1)
                            {
                                if (PlayerData.Instance.DayState == DayState.Day)
                                {
                                    if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
                                    {
                                        AudioManager.Instance.AnimalAudioEvent("Interact");
                                    }
                                }

                                if (PlayerData.Instance.DayState == DayState.Night)
                                {
                                    if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox || PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
                                    {
                                        AudioManager.Instance.AnimalAudioEvent("Interact");
                                    }

                                }
                            }
                        }

                        PlayerData.Instance.FingerState = FingerState.Slide;
                        // In endless mode, clicking a tile that already equals its target would
                        // make it wrong, so the game ends at once; with target 1 and current 1
                        // this calls GameOver. The toggle below still runs afterwards.
                        if (hit.transform.GetComponent<CellValue>().cell_Value == CorrespondTargetCell(hit.transform).GetComponent<CellValue>().cell_Value)
                        {
                            Debug.Log("NowCell_Tap----------------------751Bug");
                            Game.Instance.time_Controller.GameOver();
                        }
                        if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 1;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            AudioManager.Instance.TapAudioEvent("Normal");
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            AudioManager.Instance.TapAudioEvent("Normal");
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 2)
                        {
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            AudioManager.Instance.TapAudioEvent("Ice");
                            BreakIce(hit.transform);
                        }
                        TapEffect_Light(hit.transform);
                        TapEffects();
                    }

                    oldTrans = hit.transform;
                }
            }
            else if (PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
            {
                // Both counters grow by frame time; CreateCell_Whac_A_Mole is called on each frame
                // in which CurTime2 is at least 2.5.
                PlayerData.Instance.CurTime += Time.deltaTime;
                PlayerData.Instance.CurTime2 += Time.deltaTime;
                if (PlayerData.Instance.CurTime2 >= 2.5f)
                {
                    nowCell_Show.CreateCell_Whac_A_Mole();
                }
                if (Input.GetMouseButtonDown(0) && !IsPointerOverGameObject(Input.mousePosition))
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); //用于摄像机发射线  

                    RaycastHit hit; //用于获取碰撞器    

                    bool isCollider = Physics.Raycast(ray, out hit, 100, 1 << 12); //射线碰撞检测    
                    if (isCollider && PlayerData.Instance.FingerState == FingerState.Click)
                    {
                        PlayerData.Instance.FingerState = FingerState.Slide;
                        // A dark tile (0) costs nothing and only plays a sound.
                        if (hit.transform.GetComponent<CellValue>().cell_Value == 0)
                        {
                            AudioManager.Instance.TapAudioEvent("Normal");

                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 1)
                        {
                            AudioManager.Instance.TapAudioEvent("Normal");
                            PlayerData.Instance.Num_tap++;
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            if (PlayerData.Instance.DifficultState == DifficultState.Easy)
                            {
                                if (PlayerData.Instance.Num_tap >= 15)
                                {
                                    PlayerData.Instance.IsVictory = true;
                                    effect_success.Stop();
                                    effect_success.Play();
                                    // Setting GameState to End makes the top check of PCEnd3 skip
                                    // all further clicks while the three-second delay runs.
                                    PlayerData.Instance.GameState = GameState.End;
                                    // Invoke finds the method by its name string, so SuccessEnd
                                    // must keep exactly that name or the call is silently dropped.
                                    Invoke("SuccessEnd", 3);
                                    PlayerData.Instance.Deserved_money = 10;
                                    AudioManager.Instance.PromptAudioEvent("Victory");
                                }
                            }
                            else if (PlayerData.Instance.DifficultState == DifficultState.Medium)
                            {
                                if (PlayerData.Instance.Num_tap >= 20)
                                {
                                    PlayerData.Instance.IsVictory = true;
                                    effect_success.Stop();
                                    effect_success.Play();
                                    PlayerData.Instance.GameState = GameState.End;
                                    Invoke("SuccessEnd", 3);
                                    PlayerData.Instance.Deserved_money = 15;
                                    AudioManager.Instance.PromptAudioEvent("Victory");
                                }
                            }
                            else if (PlayerData.Instance.DifficultState == DifficultState.Hard)
                            {
                                if (PlayerData.Instance.Num_tap >= 30)
                                {
                                    PlayerData.Instance.IsVictory = true;
                                    effect_success.Stop();
                                    effect_success.Play();
                                    PlayerData.Instance.GameState = GameState.End;
                                    Invoke("SuccessEnd", 3);
                                    PlayerData.Instance.Deserved_money = 20;
                                    AudioManager.Instance.PromptAudioEvent("Victory");
                                }
                            }
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 3)
                        {
                            AudioManager.Instance.TapAudioEvent("Normal");
                            PlayerData.Instance.Time_left -= 2;
                            hit.transform.GetComponent<CellValue>().cell_Value = 0;
                            hit.transform.GetChild(0).position = new Vector3(-100, -100, -100);
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
                        }
                        else if (hit.transform.GetComponent<CellValue>().cell_Value == 2)
                        {
                            AudioManager.Instance.TapAudioEvent("Ice");
                            BreakIce(hit.transform);
                            hit.transform.GetComponent<CellValue>().cell_Value = 1;
                            hit.transform.GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                            CorrespondCell(hit.transform).GetComponent<Renderer>().material =
                                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
                        }

                        TapEffect_Light(hit.transform);
                        TapEffects();
                    }


                    // Updated on every click that did not land on UI, even when the ray missed, so
                    // it may become null.
                    oldTrans = hit.transform;
                }
            }
        }

        // Handled outside the GameState check, so FingerState returns to Click even after the
        // round has ended; only the two pattern modes compare grids on release.
        if (Input.GetMouseButtonUp(0))
        {
            PlayerData.Instance.FingerState = FingerState.Click;

            if (PlayerData.Instance.GameModeState == GameModeState.TimeMode || PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
            {
                CompareResult();
            }
        }
    }

    /// <summary>
    /// Called by name through Invoke three seconds after a whack-a-mole win, leaving time for the
    /// success effect and sound.
    /// </summary>
    void SuccessEnd()
    {
        Debug.Log("NowCell_Tap-------------------1102Bug");
        Game.Instance.time_Controller.GameOver();
    }


    /// <summary>
    /// Lights a new cell only once curTime has reached 0.5.
    /// </summary>
    void CreateMouse()
    {
        if (curTime >= 0.5f)
        {
            CreateMouseEvent();
        }
    }
    /// <summary>
    /// Draws random numbers from the same nine values as usedCell until one is still in the pool,
    /// removes it and lights cell number minus one. If the pool is empty the loop is skipped and
    /// nothing is lit; with one entry left, each draw hits it with chance 1 in 9.
    /// </summary>
    public void CreateMouseEvent()
    {
        curTime = 0;
        cellFound = false;
        int[] temp = { 1, 2, 3, 5, 6, 7, 9, 10, 11 };
        while (usedCell.Count > 0)
        {
            int cellValue = temp[Random.Range(0, temp.Length)];
            for (int i = 0; i < usedCell.Count; i++)
            {
                if (cellValue == usedCell[i])
                {
                    cellFound = true;
                    // List.Remove drops the first matching entry, and the break leaves the scan
                    // once the value is found.
                    usedCell.Remove(cellValue);
                    break;
                }
            }
            if (cellFound)
            {
                CellEvent(cellValue - 1);
                break;
            }
        }
    }

    /// <summary>
    /// Picks a number from 1 to 100; in whack-a-mole mode 1 to 20, a 20% chance, makes an ice cell
    /// with its first child shown, and anything else makes a plain lit cell. Outside that mode even
    /// a roll of 15 takes the second branch, because every roll is at most 100.
    /// </summary>
    void CellEvent(int num)
    {
        int rant = Random.Range(1, 101);
        if (rant <= 20 && PlayerData.Instance.GameModeState == GameModeState.Whac_A_Mole)
        {
            nowList[num].GetComponent<CellValue>().cell_Value = 2;
            nowList[num].GetComponent<CellValue>().time_Value = 2;
            nowList[num].GetComponent<Renderer>().material =
                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            CorrespondCell(nowList[num]).GetComponent<Renderer>().material =
             Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            // The first child is raised 0.5 above the cell so it shows over the tile surface.
            nowList[num].GetChild(0).position = nowList[num].position + new Vector3(0, 0.5f, 0);
            nowList[num].GetComponent<CellValue>().TimeAdd();
            StartCoroutine(BoomCellEvent(nowList[num]));
        }
        else if (rant <= 100)
        {
            nowList[num].GetComponent<CellValue>().cell_Value = 1;
            nowList[num].GetComponent<CellValue>().time_Value = 1;
            nowList[num].GetComponent<Renderer>().material =
                Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            CorrespondCell(nowList[num]).GetComponent<Renderer>().material =
              Resources.Load<Material>(PlayerData.Instance.CellActiveMaterialPath());
            nowList[num].GetComponent<CellValue>().TimeAdd();
            StartCoroutine(TapCellEvent(nowList[num]));
        }
    }

    /// <summary>
    /// After one second the child is hidden and the cell stays at value 2 with the dark material;
    /// its number then goes back into the pool.
    /// </summary>
    IEnumerator BoomCellEvent(Transform trans)
    {
        trans.GetComponent<CellValue>().TimeAdd();
        yield return new WaitForSeconds(1f);
        trans.GetChild(0).position = new Vector3(-100, -100, -100);
        trans.GetComponent<CellValue>().cell_Value = 2;
        trans.GetComponent<Renderer>().material =
          Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        CorrespondCell(trans).GetComponent<Renderer>().material =
             Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        // The scan keeps the pool free of duplicates, so CreateMouseEvent's single Remove always
        // takes a number out completely.
        bool addBack = true;
        foreach (var item in usedCell)
        {
            if (item == trans.GetComponent<CellValue>().Num())
            {
                addBack = false;
            }
        }
        if (addBack)
        {
            usedCell.Add(trans.GetComponent<CellValue>().Num());
        }
    }

    /// <summary>
    /// After one second the cell is darkened and set to 0 whether or not the player already hit it,
    /// then its number returns to the pool unless already present.
    /// </summary>
    IEnumerator TapCellEvent(Transform trans)
    {
        trans.GetComponent<CellValue>().TimeAdd();
        yield return new WaitForSeconds(1f);
        trans.GetComponent<CellValue>().cell_Value = 0;
        trans.GetComponent<Renderer>().material =
          Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        CorrespondCell(trans).GetComponent<Renderer>().material =
       Resources.Load<Material>(PlayerData.Instance.CellInactiveMaterialPath());
        bool addBack = true;
        foreach (var item in usedCell)
        {
            if (item == trans.GetComponent<CellValue>().Num())
            {
                addBack = false;
            }
        }
        if (addBack)
        {
            usedCell.Add(trans.GetComponent<CellValue>().Num());
        }
    }

    /// <summary>
    /// Hides the cell's first child after one second, then after two more seconds (three in total)
    /// returns the cell's number to the pool unless already present.
    /// </summary>
    IEnumerator DestroySheep(Transform _trans)
    {
        yield return new WaitForSeconds(1f);
        _trans.GetChild(0).position = new Vector3(-100, -100, -100);

        yield return new WaitForSeconds(2f);
        bool addBack = true;
        foreach (var item in usedCell)
        {
            if (item == _trans.GetComponent<CellValue>().Num())
            {
                addBack = false;
            }
        }
        if (addBack)
        {
            usedCell.Add(_trans.GetComponent<CellValue>().Num());
        }
    }


    /// <summary>
    /// The flash is placed 0.51 above the tile's center and destroyed after two seconds, so rapid
    /// clicks never leave clones behind.
    /// </summary>
    void TapEffect_Light(Transform trans)
    {
        GameObject effect_Light = Instantiate(effect_tap, trans.position + new Vector3(0, 0.51f, 0),
            Quaternion.Euler(0, 0, 0));
        Destroy(effect_Light, 2f);
    }
    /// <summary>
    /// Same placement and two-second lifetime as the tap flash, using the ice-break template with
    /// its own rotation.
    /// </summary>
    void BreakIce(Transform trans)
    {
        GameObject effect_Light = Instantiate(effect_breakice, trans.position + new Vector3(0, 0.51f, 0),
            Quaternion.Euler(-90, 0, 45));
        Destroy(effect_Light, 2f);
    }
    /// <summary>
    /// DOTween moves the top layout down and the bottom layout up by 0.05 over 0.05 seconds; each
    /// finished tween calls TapEffectsReturns, so the whole bounce takes about 0.1 seconds.
    /// </summary>
    void TapEffects()//格子下沉 
    {
        Game.Instance.nowLayout.DOLocalMoveY(-0.05f, 0.05f).SetEase(Ease.Linear).OnComplete(TapEffectsReturns);
        Game.Instance.nowLayoutButtom.DOLocalMoveY(0.05f, 0.05f).SetEase(Ease.Linear).OnComplete(TapEffectsReturns);
    }

    /// <summary>
    /// Sends both layouts back to local Y 0, which assumes that is where they rest; it runs once
    /// for each tween that finishes.
    /// </summary>
    void TapEffectsReturns()//格子下沉返回 
    {
        Game.Instance.nowLayout.DOLocalMoveY(0, 0.05f).SetEase(Ease.Linear);
        Game.Instance.nowLayoutButtom.DOLocalMoveY(0, 0.05f).SetEase(Ease.Linear);
    }

    /// <summary>
    /// Encodes each list as a string of digits, one per cell in list order, and starts Success when
    /// they are equal. Target values 1,0,0,1 give "1001", and the current grid must read "1001"
    /// too. In TimeMode the check is skipped entirely while isFirst_TimeMode is 1.
    /// </summary>
    public void CompareResult()//对比结果 
    {
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode && PlayerData.Instance.isFirst_TimeMode == 1)
        {
            return;
        }
        // The panel is refreshed on every comparison, matched or not.
        PlayerData.Instance.UpdatePanel();
        PlayerData.Instance.TargetStr = new StringBuilder(0);
        PlayerData.Instance.NowStr = new StringBuilder(0);
        for (int i = 0; i < targetList.Count; i++)
        {
            PlayerData.Instance.TargetStr.Append(targetList[i].GetComponent<CellValue>().cell_Value
                .ToString());
        }

        for (int i = 0; i < nowList.Count; i++)
        {
            PlayerData.Instance.NowStr.Append(nowList[i].GetComponent<CellValue>().cell_Value.ToString());
        }

        if (PlayerData.Instance.TargetStr.Equals(PlayerData.Instance.NowStr))
        {
            // A match after the round has left GameState.Start, or while Success is still running,
            // is ignored.
            if (PlayerData.Instance.GameState == GameState.Start && !isSucceeding)
            {
                isSucceeding = true;
                StartCoroutine(Success());
            }
        }
    }

    /// <summary>
    /// Scores a solved round by mode, waits 0.3 seconds, and then asks initGame to build the next
    /// round; isSucceeding stays set through the wait, so matches in that window are ignored.
    /// </summary>
    IEnumerator Success()
    {
        if (PlayerData.Instance.GameModeState == GameModeState.TimeMode)
        {
            PlayerData.Instance.Num_success++;
            // A round counts as perfect when solved within 3 seconds of Time_use.
            if (PlayerData.Instance.Time_use <= 3)
            {
                PlayerData.Instance.Num_perfect++;
            }
            // Every fifth solve raises the level and pays Now_addmoney, which first grows by one
            // if at least 3 of those solves were perfect; the perfect count then restarts. Five
            // solves with three perfect pay one more coin than the block before.
            if (PlayerData.Instance.Num_success % 5 == 0 && PlayerData.Instance.Num_success != 0)
            {
                PlayerData.Instance.Level++;
                if (PlayerData.Instance.Num_perfect >= 3)
                {
                    PlayerData.Instance.Now_addmoney += 1;
                }
                PlayerData.Instance.Num_perfect = 0;
                PlayerData.Instance.Deserved_money += PlayerData.Instance.Now_addmoney;
            }
            yield return new WaitForSeconds(0.3f);
            Game.Instance.initGame.Init_Success();
        }
        else if (PlayerData.Instance.GameModeState == GameModeState.EndlessMode)
        {
            PlayerData.Instance.Num_success++;
            // Solves that take 1 second or more give 1 experience point, and faster ones give 2
            // and show combo text.
            if (PlayerData.Instance.Time_use >= 1)
            {
                PlayerData.Instance.Exp += 1;

            }
            else
            {
                PlayerData.Instance.Exp += 2;
                Game.Instance.newUI.ComboTextShow();
            }
            // At 5 points experience resets to 0 and any surplus is dropped, so 4 plus 2 also ends
            // at 0. The level rises and pays level plus one, so going from level 2 to 3 adds 4 to
            // Deserved_money.
            if (PlayerData.Instance.Exp >= 5)
            {
                PlayerData.Instance.Exp = 0;
                PlayerData.Instance.Level++;
                PlayerData.Instance.Now_addmoney = PlayerData.Instance.Level + 1;
                PlayerData.Instance.Deserved_money += PlayerData.Instance.Now_addmoney;
            }
            yield return new WaitForSeconds(0.3f);
            Game.Instance.initGame.Init_Success();
        }
        else
        {
            PlayerData.Instance.Num_success++;
            if (PlayerData.Instance.Num_success % 5 == 0 && PlayerData.Instance.Num_success != 0)
            {
                PlayerData.Instance.Level++;
            }
            // Adds the unused part of 0.35 seconds per white cell, truncated, plus one. With
            // Cell_white 10 and Time_use 2.2 this gives (int)1.3 + 1 = 2, and with Time_use 5 it
            // gives 0 + 1 = 1. Nothing is added while SpecialState is TimeStill.
            if (PlayerData.Instance.SpecialState != SpecialState.TimeStill)
            {
                PlayerData.Instance.Time_left +=
                    (int)(((PlayerData.Instance.Cell_white * 0.35f - PlayerData.Instance.Time_use) > 0
                              ? (PlayerData.Instance.Cell_white * 0.35f - PlayerData.Instance.Time_use)
                              : 0)) + 1;
            }
            yield return new WaitForSeconds(0.3f);
            Game.Instance.initGame.Init_Success();
        }
        isSucceeding = false;
    }

    /// <summary>
    /// Appends the bottom partner of a nowList tile to tapList. Checks stop at the first match, so
    /// a tile at index i needs i + 1 entries in both lists, and a tile matching none of the first
    /// 16 adds nothing.
    /// </summary>
    void AddList(Transform trans)
    {
        if (trans == nowList[0])
        {
            tapList.Add(nowListButtom[0]);
        }
        else if (trans == nowList[1])
        {
            tapList.Add(nowListButtom[1]);
        }
        else if (trans == nowList[2])
        {
            tapList.Add(nowListButtom[2]);
        }
        else if (trans == nowList[3])
        {
            tapList.Add(nowListButtom[3]);
        }
        else if (trans == nowList[4])
        {
            tapList.Add(nowListButtom[4]);
        }
        else if (trans == nowList[5])
        {
            tapList.Add(nowListButtom[5]);
        }
        else if (trans == nowList[6])
        {
            tapList.Add(nowListButtom[6]);
        }
        else if (trans == nowList[7])
        {
            tapList.Add(nowListButtom[7]);
        }
        else if (trans == nowList[8])
        {
            tapList.Add(nowListButtom[8]);
        }
        else if (trans == nowList[9])
        {
            tapList.Add(nowListButtom[9]);
        }
        else if (trans == nowList[10])
        {
            tapList.Add(nowListButtom[10]);
        }
        else if (trans == nowList[11])
        {
            tapList.Add(nowListButtom[11]);
        }
        else if (trans == nowList[12])
        {
            tapList.Add(nowListButtom[12]);
        }
        else if (trans == nowList[13])
        {
            tapList.Add(nowListButtom[13]);
        }
        else if (trans == nowList[14])
        {
            tapList.Add(nowListButtom[14]);
        }
        else if (trans == nowList[15])
        {
            tapList.Add(nowListButtom[15]);
        }
    }

    /// <summary>
    /// Returns the bottom tile at the same index as the given nowList tile, or null when it is not
    /// among the first 16. Callers call GetComponent on the result directly, so only tiles from
    /// nowList may be passed.
    /// </summary>
    public Transform CorrespondCell(Transform trans)
    {
        if (trans == nowList[0])
        {
            return nowListButtom[0];
        }

        if (trans == nowList[1])
        {
            return nowListButtom[1];
        }

        if (trans == nowList[2])
        {
            return nowListButtom[2];
        }

        if (trans == nowList[3])
        {
            return nowListButtom[3];
        }

        if (trans == nowList[4])
        {
            return nowListButtom[4];
        }

        if (trans == nowList[5])
        {
            return nowListButtom[5];
        }

        if (trans == nowList[6])
        {
            return nowListButtom[6];
        }

        if (trans == nowList[7])
        {
            return nowListButtom[7];
        }

        if (trans == nowList[8])
        {
            return nowListButtom[8];
        }

        if (trans == nowList[9])
        {
            return nowListButtom[9];
        }

        if (trans == nowList[10])
        {
            return nowListButtom[10];
        }

        if (trans == nowList[11])
        {
            return nowListButtom[11];
        }

        if (trans == nowList[12])
        {
            return nowListButtom[12];
        }

        if (trans == nowList[13])
        {
            return nowListButtom[13];
        }

        if (trans == nowList[14])
        {
            return nowListButtom[14];
        }

        if (trans == nowList[15])
        {
            return nowListButtom[15];
        }
        return null;
    }

    /// <summary>
    /// Same index lookup as CorrespondCell but into targetList; endless mode uses it to see whether
    /// a tile already equals its target.
    /// </summary>
    Transform CorrespondTargetCell(Transform trans)
    {
        if (trans == nowList[0])
        {
            return targetList[0];
        }

        if (trans == nowList[1])
        {
            return targetList[1];
        }

        if (trans == nowList[2])
        {
            return targetList[2];
        }

        if (trans == nowList[3])
        {
            return targetList[3];
        }

        if (trans == nowList[4])
        {
            return targetList[4];
        }

        if (trans == nowList[5])
        {
            return targetList[5];
        }

        if (trans == nowList[6])
        {
            return targetList[6];
        }

        if (trans == nowList[7])
        {
            return targetList[7];
        }

        if (trans == nowList[8])
        {
            return targetList[8];
        }

        if (trans == nowList[9])
        {
            return targetList[9];
        }

        if (trans == nowList[10])
        {
            return targetList[10];
        }

        if (trans == nowList[11])
        {
            return targetList[11];
        }

        if (trans == nowList[12])
        {
            return targetList[12];
        }

        if (trans == nowList[13])
        {
            return targetList[13];
        }

        if (trans == nowList[14])
        {
            return targetList[14];
        }

        if (trans == nowList[15])
        {
            return targetList[15];
        }
        return null;
    }

    /// <summary>
    /// Reports whether the event system finds anything under a screen point, so PCEnd3 ignores
    /// clicks that land on UI. It needs EventSystem.current to exist.
    /// </summary>
    public bool IsPointerOverGameObject(Vector2 screenPosition)
    {
        //实例化点击事件
        PointerEventData eventDataCurrentPosition =
            new PointerEventData(EventSystem.current);
        //将点击位置的屏幕坐标赋值给点击事件
        eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);
        // A new result list on each call keeps hits from earlier frames from being counted.
        List<RaycastResult> results = new List<RaycastResult>();
        //向事件系统发射射线并保存结果
        EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
        // Any result from any raycaster registered with the event system blocks the click, not
        // only UI elements.
        return results.Count > 0;
    }
}
