/*
 * Runs the click-through tutorials for three game modes. Each button plays a UI sound and, after a
 * short Invoke delay, hides the current instruction panel, shows the next one and updates the
 * board and PlayerData. The time-mode tutorial is a chain of seven panels under child 0, and each
 * StepN handler hides panel N-1 and shows panel N, so the panels must sit in that order. The
 * endless and whac-a-mole tutorials are single steps: each hides its panel, clears the mode's
 * first-run flag and sets GameState to Start.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TeachingLevelUI : MonoBehaviour
{
    /// <summary>
    /// Holds the NowCell_Show, TargetCell_Show and Time_Controller components; every board and
    /// timer change here goes through this object.
    /// </summary>
    public Transform game;
    public Transform storeScreen;

    private Transform timeMode;
    private Transform endlessMode;
    private Transform whac_A_Mole;
    
    public Button step1_TimeMode;
    public Button step2_TimeMode;
    public Button step3_TimeMode;
    public Button step4_TimeMode;
    public Button step5_TimeMode;
    public Button step6_TimeMode;
    public Button step7_TimeMode;
    public Button step1_EndlessMode;
    public Button step1_Whac_A_Mole;
    public Button step1_Whac_A_Mole1;

    /// <summary>
    /// Seconds from a click to the delayed handler. Every step uses it except Step1_TimeMode_,
    /// which runs after 0.2 s.
    /// </summary>
    private float invokeTime = 1f;

    void Awake()
    {
        // The child order of this object fixes the mapping: 0 is time mode, 1 is endless and 2 is
        // whac-a-mole. Reordering the hierarchy swaps the tutorials.
        timeMode = this.transform.GetChild(0);
        endlessMode = this.transform.GetChild(1);
        whac_A_Mole = this.transform.GetChild(2);
    }

    private void Start() 
    {
        // The buttons are assigned in the inspector; a null one throws here and leaves the buttons
        // after it without listeners.
        step1_TimeMode.onClick.AddListener(Step1_TimeMode);
        step2_TimeMode.onClick.AddListener(Step2_TimeMode);
        step3_TimeMode.onClick.AddListener(Step3_TimeMode);
        step4_TimeMode.onClick.AddListener(Step4_TimeMode);
        step5_TimeMode.onClick.AddListener(Step5_TimeMode);
        step6_TimeMode.onClick.AddListener(Step6_TimeMode);
        step7_TimeMode.onClick.AddListener(Step7_TimeMode);
        step1_EndlessMode.onClick.AddListener(Step1_EndlessMode);
        step1_Whac_A_Mole.onClick.AddListener(Step1_Whac_A_Mole);
        step1_Whac_A_Mole1.onClick.AddListener(Step1_Whac_A_Mole1);
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Two delayed calls: at 0.2 s the current board gets a one-cell pattern, and at 1 s NextLevel
    /// swaps panels, resets the current board to all zeros and sets a target.
    /// </summary>
    void Step1_TimeMode()
    {   
        AudioManager.Instance.UIAudioEvent("Normal");
        // Invoke finds methods by name string, so renaming NextLevel or any underscore handler
        // breaks the step at runtime, not at compile time.
        Invoke("NextLevel", invokeTime);
        Invoke("Step1_TimeMode_", 0.2f);
    }

    void Step1_TimeMode_()
    {
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_1_0_0_0_0_0_0_0_0_0_0_0");
    }

    void NextLevel()
    {
        timeMode.GetChild(0).gameObject.SetActive(false);
        timeMode.GetChild(1).gameObject.SetActive(true);

        // 设置当前和目标矩阵
        game.GetComponent<TargetCell_Show>().TargetTeachingLevel("0_1_0_0_1_1_0_0_0_0_0_0_0_0_0_0");
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_0_0_0_0");

        // 设置level2的基础数据
        PlayerData.Instance.Time_left = 10f;
        PlayerData.Instance.Num_success = 1;
    }

    void Step2_TimeMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        Invoke("Step2_TimeMode_", invokeTime);
    }

    void Step2_TimeMode_()
    {
        timeMode.GetChild(1).gameObject.SetActive(false);
        timeMode.GetChild(2).gameObject.SetActive(true);

        // Any finite subtraction leaves infinity unchanged, so time cannot run out until
        // NextLevel_Final sets it to 15.
        PlayerData.Instance.Time_left = float.PositiveInfinity;
        // NextLevel_Final restores this from temp_num_TimeStill, so whatever that holds then
        // becomes the player's count.
        PlayerData.Instance.Num_TimeStill = 0;
    }

    void Step3_TimeMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        Invoke("Step3_TimeMode_", invokeTime);
    }

    void Step3_TimeMode_()
    {
        timeMode.GetChild(2).gameObject.SetActive(false);
        timeMode.GetChild(3).gameObject.SetActive(true);
    }

    void Step4_TimeMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        Invoke("Step4_TimeMode_", invokeTime);
    }
    
    void Step4_TimeMode_()
    {
        timeMode.GetChild(3).gameObject.SetActive(false);
        timeMode.GetChild(4).gameObject.SetActive(true);

        // The store panel stays open through steps 5 and 6 until Step6_TimeMode_ hides it.
        storeScreen.gameObject.SetActive(true);
    }

    void Step5_TimeMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        Invoke("Step5_TimeMode_", invokeTime);
    }

    void Step5_TimeMode_()
    {
        timeMode.GetChild(4).gameObject.SetActive(false);
        timeMode.GetChild(5).gameObject.SetActive(true);

        // Grants one ContinuousLighting for the tutorial. Step7 zeroes it and NextLevel_Final
        // restores temp_num_ContinuousLighting.
        PlayerData.Instance.Num_ContinuousLighting = 1;
    }

    void Step6_TimeMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");
        Invoke("Step6_TimeMode_", invokeTime);
    }
    void Step6_TimeMode_()
    {
        timeMode.GetChild(5).gameObject.SetActive(false);
        timeMode.GetChild(6).gameObject.SetActive(true);

        storeScreen.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike the other steps, the board and counter change immediately on click; only the final
    /// setup waits invokeTime.
    /// </summary>
    void Step7_TimeMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");

        // 去除功能附加
        PlayerData.Instance.Num_ContinuousLighting = 0;
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_1_0_0_1_1_0_0_0_0_0_0_0_0_0_0");

        Invoke("NextLevel_Final", invokeTime);
    }

    /// <summary>
    /// The board, time, success count and items are all set before GameState becomes Start and the
    /// countdown begins.
    /// </summary>
    void NextLevel_Final()
    {
        timeMode.GetChild(6).gameObject.SetActive(false);
        // 设置当前和目标矩阵
        game.GetComponent<TargetCell_Show>().TargetTeachingLevel("1_0_0_0_0_1_0_0_0_0_0_0_0_0_0_0");
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_0_0_0_0");

        // 设置level2的基础数据
        PlayerData.Instance.Time_left = 15f;
        PlayerData.Instance.Num_success = 2;

        // 设置TimeMode教学级别为0
        PlayerData.Instance.isFirst_TimeMode = 0;

        // 设置TimeStill和ContinuousLighting
        PlayerData.Instance.Num_TimeStill = PlayerData.Instance.temp_num_TimeStill;
        PlayerData.Instance.Num_ContinuousLighting = PlayerData.Instance.temp_num_ContinuousLighting;

        // 开始游戏
        PlayerData.Instance.GameState = GameState.Start;

        // 开始计时
        game.GetComponent<Time_Controller>().TimeLeftEvent();
    }

    void Step1_EndlessMode()
    {
        AudioManager.Instance.UIAudioEvent("Normal");

        // 设置当前矩阵
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_1_0_0_0_0_0_0_0_0_0_0_0");
        Invoke("EndlessMode_Final", invokeTime);
    }

    /// <summary>
    /// Unlike the time-mode finish, this starts no Time_Controller countdown and adds one Exp.
    /// </summary>
    void EndlessMode_Final()
    {
        endlessMode.GetChild(0).gameObject.SetActive(false);
        // 设置当前和目标矩阵
        game.GetComponent<TargetCell_Show>().TargetTeachingLevel("1_0_0_0_0_1_0_0_0_0_0_0_0_0_0_0");
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_0_0_0_0");

        // 设置Endless模式的教学级别为0
        PlayerData.Instance.isFirst_EndlessMode = 0;

        // 开始游戏
        PlayerData.Instance.GameState = GameState.Start;
        // 增加一次经验值
        PlayerData.Instance.Exp ++;
    }

    /// <summary>
    /// Both whac-a-mole buttons clear the board; they differ only in which panel (child 0 or 1)
    /// their delayed handler hides.
    /// </summary>
    void Step1_Whac_A_Mole()
    {
        AudioManager.Instance.UIAudioEvent("Normal");

        // 设置当前矩阵
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_0_0_0_0");
        Invoke("Whac_A_Mole_Final", invokeTime);
    }
    void Whac_A_Mole_Final()
    {
        whac_A_Mole.GetChild(0).gameObject.SetActive(false);
        // 设置Whac_A_Mole模式的教学级别为0
        PlayerData.Instance.isFirst_Whac_A_Mole = 0;

        // 开始游戏
        PlayerData.Instance.GameState = GameState.Start;

        // 开始计时
        game.GetComponent<Time_Controller>().TimeLeftEvent();

        // Written after TimeLeftEvent returns, so anything that call reads from CurTime2
        // synchronously still sees the old value.
        PlayerData.Instance.CurTime2 = 4f;
    }
    
   void Step1_Whac_A_Mole1()
    {
        AudioManager.Instance.UIAudioEvent("Normal");

        // 设置当前矩阵
        game.GetComponent<NowCell_Show>().NowTeachingLevel("0_0_0_0_0_0_0_0_0_0_0_0_0_0_0_0");
        Invoke("Whac_A_Mole1_Final", invokeTime);
    }
    void Whac_A_Mole1_Final()
    {
        whac_A_Mole.GetChild(1).gameObject.SetActive(false);
        // 设置Whac_A_Mole模式的教学级别为0
        PlayerData.Instance.isFirst_Whac_A_Mole = 0;

        // 开始游戏
        PlayerData.Instance.GameState = GameState.Start;

        // 开始计时
        game.GetComponent<Time_Controller>().TimeLeftEvent();

        PlayerData.Instance.CurTime2 = 4f;
    }
}
