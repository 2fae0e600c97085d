/*
 * Wires the main menu, the in-game HUD and the end screen. Awake finds every widget by hierarchy
 * path. Start adds the button handlers and subscribes UpdatePanel to PlayerData.updateEvent, so
 * the labels follow PlayerData whenever that event fires. Each screen switch activates exactly one
 * of the start, game and end panels, and the mode buttons only record a GameModeState.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI : MonoBehaviour
{
    /// <summary>
    /// These are public, but AwakeEvent overwrites them with Find results, so values set in the
    /// inspector are replaced.
    /// </summary>
    public Transform startScreen;
    public Transform gameScreen;
    public Transform endScreen;
    public Transform allScreen;

    private Button startButton;
    private Text highestScore;

    private Button timeModeButton;
    private Button endlessButton;
    private Button WHAC_A_MOLEButton;
    private Button musicModeButton;

    private Text level;
    private Text num_success;
    private Text time_left;

    private TextMesh num_timeStill;
    private TextMesh num_continuousLighting;

    private Text deathLog;

    private Button returnButton;
    private Button retryButton;

    private Button timeStillButton;
    private Text timeStillText;
    private Button continuousLightingButton;
    private Text continuousLightingText;

    private Transform init;
    private Transform background;
    private Transform game;

    void Awake()
    {
        AwakeEvent();
    }
    void Start()
    {
        StartEvent();
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDestroy() 
    {
        // Removes the handler added in StartEvent, so later updateEvent raises do not reach this
        // destroyed component.
        PlayerData.Instance.updateEvent -= UpdatePanel;    
    }

    private void AwakeEvent()
    {
        // Paths are relative to this object. A renamed or moved child makes Find return null, and
        // the chained GetComponent then throws, which stops the rest of Awake.
        startScreen = this.transform.Find("StartScreen");
        gameScreen = this.transform.Find("GameScreen");
        endScreen = this.transform.Find("EndScreen");
        allScreen = this.transform.Find("AllScreen");

        startButton = this.transform.Find("StartScreen/StartButton").GetComponent<Button>();
        highestScore = this.transform.Find("StartScreen/HighestScore").GetComponent<Text>();

        timeModeButton = this.transform.Find("StartScreen/TimeModeButton").GetComponent<Button>();
        endlessButton = this.transform.Find("StartScreen/EndlessModeButton").GetComponent<Button>();
        WHAC_A_MOLEButton = this.transform.Find("StartScreen/WHAC_A_MOLEButton").GetComponent<Button>();
        musicModeButton = this.transform.Find("StartScreen/MusicModeButton").GetComponent<Button>();

        level = this.transform.Find("GameScreen/Level").GetComponent<Text>();
        num_success = this.transform.Find("GameScreen/Num_Success").GetComponent<Text>();
        time_left = this.transform.Find("GameScreen/Time_Left").GetComponent<Text>();

        deathLog = this.transform.Find("EndScreen/DeathLog").GetComponent<Text>();
        returnButton = this.transform.Find("EndScreen/ReturnButton").GetComponent<Button>();
        retryButton = this.transform.Find("EndScreen/RetryButton").GetComponent<Button>();

        timeStillButton = this.transform.Find("AllScreen/TimeStillButton").GetComponent<Button>();
        timeStillText = this.transform.Find("AllScreen/TimeStillButton/Text").GetComponent<Text>();
        continuousLightingButton = this.transform.Find("AllScreen/ContinuousLightingButton").GetComponent<Button>();
        continuousLightingText = this.transform.Find("AllScreen/ContinuousLightingButton/Text").GetComponent<Text>();

        
        // Background is a sibling under this object's parent. Game is searched scene-wide with
        // GameObject.Find, which sees only active objects.
        background = this.transform.parent.Find("Background").transform;
        game = GameObject.Find("Game").transform;
    }

    private void StartEvent()
    {
        background.gameObject.SetActive(true);

        // UpdatePanel is also called once here, so the labels are filled even before PlayerData
        // raises any event.
        PlayerData.Instance.updateEvent += UpdatePanel;
        UpdatePanel();
        
        startScreen.gameObject.SetActive(true);
        gameScreen.gameObject.SetActive(false);
        endScreen.gameObject.SetActive(false);

        startButton.onClick.AddListener(StartButtonEvent);
        returnButton.onClick.AddListener(ReturnButtonEvent);
        retryButton.onClick.AddListener(RetryButtonEvent);

        timeModeButton.onClick.AddListener(TimeModeButtonEvent);
        endlessButton.onClick.AddListener(EndlessModeButtonEvent);

        WHAC_A_MOLEButton.onClick.AddListener(WHAC_A_MOLEButtonEvent);
        musicModeButton.onClick.AddListener(MusicModeButtonEvent);

        timeStillButton.onClick.AddListener(game.GetComponent<Prop_Tap>().TimeStillE);
        continuousLightingButton.onClick.AddListener(game.GetComponent<Prop_Tap>().ContinuousLightingE);
    }

    public void GameOver()
    {
        startScreen.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(false);
        endScreen.gameObject.SetActive(true);
    }




    void StartButtonEvent()
    {
        PlayerData.Instance.GameStart();

        // The panel switch happens 0.3 s after GameStart. Renaming StartButtonEvent_ breaks it
        // without a compile error.
        Invoke("StartButtonEvent_", 0.3f);
    }

    void ReturnButtonEvent()
    {
        background.gameObject.SetActive(true);

        startScreen.gameObject.SetActive(true);
        gameScreen.gameObject.SetActive(false);
        endScreen.gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike StartButtonEvent, this switches immediately and leaves the background as it is.
    /// </summary>
    void RetryButtonEvent()
    {
        PlayerData.Instance.GameStart();

        startScreen.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        endScreen.gameObject.SetActive(false);
    }


    void StartButtonEvent_()
    {
        // The background is hidden only here and shown again by ReturnButtonEvent or StartEvent.
        background.gameObject.SetActive(false);

        startScreen.gameObject.SetActive(false);
        gameScreen.gameObject.SetActive(true);
        endScreen.gameObject.SetActive(false);
    }
    void TimeModeButtonEvent()
    {
        PlayerData.Instance.GameModeState = GameModeState.TimeMode;
    }
    void EndlessModeButtonEvent()
    {
        PlayerData.Instance.GameModeState = GameModeState.EndlessMode;
    }
    void WHAC_A_MOLEButtonEvent()
    {
        PlayerData.Instance.GameModeState = GameModeState.Whac_A_Mole;
    }
    void MusicModeButtonEvent()
    {
        
    }

    /// <summary>
    /// Each label is filled with default ToString, so a Time_left of 12.5 shows as "12.5" under a
    /// period-decimal culture.
    /// </summary>
    void UpdatePanel()
    {
        highestScore.text = PlayerData.Instance.Highest_score.ToString();

        level.text = PlayerData.Instance.Level.ToString();
        num_success.text = PlayerData.Instance.Num_success.ToString();
        time_left.text = PlayerData.Instance.Time_left.ToString();

        timeStillText.text = PlayerData.Instance.Num_TimeStill.ToString();
        continuousLightingText.text = PlayerData.Instance.Num_ContinuousLighting.ToString();
    }
}
