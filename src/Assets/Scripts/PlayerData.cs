/*
 * Keeps the game's shared mutable state in one object created on first access through Instance.
 * Many setters compare the new value with the old one and, only on a change, call UpdatePanel,
 * which raises updateEvent so subscribers can refresh. Others store silently. The Level setter
 * also picks day or night at random and raises levelUp for levels 1 and 9. The path methods turn
 * the current dayState and styleState into resource paths. Night ignores the style, and a day
 * style outside Style_1 to Style_4 yields an empty string.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;


/// <summary>
/// The private constructor means only Instance creates objects, so every script that reads or
/// writes this state shares one set of fields.
/// </summary>
public class PlayerData
{

    //有关游戏运行过程中的一些操怍，都是在这个类里完成的

    private static PlayerData instance;
    /// <summary>
    /// Starts at End, and LayoutState starts at _3_3. The other enum fields take their type's
    /// default value.
    /// </summary>
    private GameState gameState = GameState.End;
    private FingerState fingerState;
    private SpecialState specialState;
    private LayoutState layoutState = LayoutState._3_3;
    private StyleState styleState;   //方块的主题
    private GameModeState gameModeState; //玩法类型
    private AnimalType animalType;  //动物类型
    private DayState dayState; //白天还是夜晚
    private AnimalSpecies animalSpecies; //动物种类
    /// <summary>
    /// A public field, so assigning it raises no updateEvent, unlike the AnimalSpecies property.
    /// </summary>
    public AnimalSpecies chooseAnimal; //选择的动物
    private int num_success;
    private int level=0;
    private int exp=0;
    private int highest_score = 0;
    /// <summary>
    /// Starts at 10000. Changes made through All_money refresh subscribers, but only when the
    /// amount actually differs.
    /// </summary>
    private int all_money = 10000;
    private int deserved_money = 0; //每个方块奖励的钱数
    private int now_addmoney = 1; //加钱每张奖励几个钱
    /// <summary>
    /// Starts at 30. The Time_left setter compares floats exactly, so any change, however small,
    /// triggers a refresh.
    /// </summary>
    private float time_left = 30; //剩余时间
    private float time_use = 0;//使用过的时间
    private int cell_white = 0;//游戏完成后剩余的白色方块
    private int num_perfect = 0;
    /// <summary>
    /// Both builders start with capacity 0. The TargetStr and NowStr setters replace the reference
    /// rather than copying contents.
    /// </summary>
    private StringBuilder targetStr = new StringBuilder(0);
    private StringBuilder nowStr = new StringBuilder(0);
    private int num_TimeStill = 3;//静止时间次数
    private int num_ContinuousLighting = 3;//连续鼠标点击次数
    private float curTime; //时间间隔计数器
    private float curTime2; //时间间隔计数器

    private int num_ad = 0;//广告说明次数
    /// <summary>
    /// ReceiveMessageFromOther._LookAdsSuccess compares this by exact string to choose the reward
    /// for a finished ad. The default value selects its add-money branch.
    /// </summary>
    public string now_ads = "加钱";//当前广告说明

    private int num_ice = 0;//冰块说明次数
    private int num_disturb = 0;//干扰块说明次数
    private int num_tap=0; //isTap等于2的方块数

    private int best_num_success_TimeMode = 0; //时间模式完成的关卡数
    private int best_level_EndlessMode=0; //无尽模式完成的关卡数
    /// <summary>
    /// Starts at 30, the same value as time_left.
    /// </summary>
    private float best_time_Whac_A_Mole = 30; //打地鼠游戏最好成绩
    private DifficultState difficultState;
    private bool isVictory;
    private int shareTime = 0; //分享的次数
    private int sweepstakesTime = 0; //分享获得的抽奖次数

    public int num_getgift = 0; //抽奖得到钻石的次数
    /// <summary>
    /// Field initializers run when Instance first constructs the object, so this holds the time of
    /// that first access.
    /// </summary>
    public System.DateTime targetTime = System.DateTime.Now;
    public int removeAdsSuccess;
    /// <summary>
    /// The list starts with Sheep only.
    /// </summary>
    public List<AnimalSpecies> ownAnimal = new List<AnimalSpecies>() { AnimalSpecies.Sheep };
    /// <summary>
    /// These three flags start at 1 and are plain public fields with no notification.
    /// </summary>
    public int isFirst_TimeMode = 1;
    public int isFirst_EndlessMode= 1;
    public int isFirst_Whac_A_Mole = 1;
    public string saveLevelInfo = string.Empty;

    public int temp_num_TimeStill;
    public int temp_num_ContinuousLighting;
    public float temp_Time_Left;


    private PlayerData()
    {
    }

    /// <summary>
    /// Creates the object on first read, and then runs the field initializers above. Later reads
    /// return that same object.
    /// </summary>
    public static PlayerData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PlayerData();
            }
            return instance;
        }
    }

    /// <summary>
    /// The single refresh signal that the change-checking setters raise through UpdatePanel.
    /// </summary>
    public event System.Action updateEvent;

    /// <summary>
    /// The null check is needed because invoking an event with no subscribers would throw
    /// NullReferenceException. With none attached, the call does nothing.
    /// </summary>
    public void UpdatePanel()
    {
        if (updateEvent != null)
        {
            updateEvent();
        }
    }

    public event System.Action gameStart;
    /// <summary>
    /// Raises gameStart for any subscribers. No setter here calls it, so callers must invoke it
    /// themselves.
    /// </summary>
    public void GameStart()
    {
        if (gameStart != null)
        {
            gameStart();
        }
    }

    public event System.Action levelUp;
    /// <summary>
    /// Called from the Level setter, and it can also be called directly. It uses the same
    /// null-guarded invoke.
    /// </summary>
    public void LevelUp()
    {
        if (levelUp != null)
        {
            levelUp();
        }
    }

    /// <summary>
    /// For Day, Style_1 to Style_4 each map to a fixed path: Day with Style_3 gives
    /// "Art/Material/6/bg_n3". Any other style gives string.Empty. Night returns the folder-5 path
    /// whatever the style.
    /// </summary>
    public string UIBackgroundPath()
    {
        if (dayState == DayState.Day)
        {
            if(styleState == StyleState.Style_1)
            {
                return "Art/Model/bg";
            }else if (styleState == StyleState.Style_2)
            {
                return "Art/Material/2/bg_n2";
            }else if (styleState == StyleState.Style_3)
            {
                return "Art/Material/6/bg_n3";
            }else if (styleState == StyleState.Style_4)
            {
                return "Art/Material/4/bg_n4";
            }
            else
                return string.Empty;
        }
        else
        {
            return "Art/Material/5/bg_n5";
        }
    }

    /// <summary>
    /// Same day/style scheme as UIBackgroundPath but with different folders. Day with Style_3 gives
    /// "Art/Material/3/bg", and Night gives "Art/Material/5/bg".
    /// </summary>
    public string BackgroundMaterialPath()
    {
        if (dayState == DayState.Day)
        {
            if (styleState == StyleState.Style_1)
            {
                return "Art/Model/Materials/bg1";
            }
            else if (styleState == StyleState.Style_2)
            {
                return "Art/Material/2/bg";
            }
            else if (styleState == StyleState.Style_3)
            {
                return "Art/Material/3/bg";
            }
            else if (styleState == StyleState.Style_4)
            {
                return "Art/Material/4/bg";
            }
            else
                return string.Empty;
        }
        else
        {
            return "Art/Material/5/bg";
        }


    }

    /// <summary>
    /// The inactive cell uses the fk file in each style's folder. CellActiveMaterialPath uses fk2
    /// in the same folder, e.g. Day with Style_2 gives "Art/Material/2/fk" here and
    /// "Art/Material/2/fk2" there.
    /// </summary>
    public string CellInactiveMaterialPath()
    {
        if (dayState == DayState.Day)
        {
            if (styleState == StyleState.Style_1)
            {
                return "Art/Model/Materials/fk";
            }
            else if(styleState == StyleState.Style_2)
            {
                return "Art/Material/2/fk";
            }
            else if (styleState == StyleState.Style_3)
            {
                return "Art/Material/3/fk";
            }
            else if (styleState == StyleState.Style_4)
            {
                return "Art/Material/4/fk";
            }
            else
                return string.Empty;
           
        }
        else
        {
            return "Art/Material/5/fk";
        }
    }

    public string CellActiveMaterialPath()
    {
        if (dayState == DayState.Day)
        {
            if (styleState == StyleState.Style_1)
            {
                return "Art/Model/Materials/fk2";
            }
            else if(styleState == StyleState.Style_2)
            {
                return "Art/Material/2/fk2";
            }
            else if (styleState == StyleState.Style_3)
            {
                return "Art/Material/3/fk2";
            }
            else if (styleState == StyleState.Style_4)
            {
                return "Art/Material/4/fk2";
            }
            else
                return string.Empty;
        }
        else
        {
            return "Art/Material/5/fk2";
        }
    }

    /// <summary>
    /// Here Style_1 resolves under Art/Material/1, where the other Style_1 paths use Art/Model.
    /// Night again ignores the style.
    /// </summary>
    public string IceMaterialPath()
    {
        if (dayState == DayState.Day)
        {
            if (styleState == StyleState.Style_1)
            {
                return "Art/Material/1/bk1";
            }
            else if (styleState == StyleState.Style_2)
            {
                return "Art/Material/2/bk1";
            }
            else if (styleState == StyleState.Style_3)
            {
                return "Art/Material/3/bk1";
            }
            else if (styleState == StyleState.Style_4)
            {
                return "Art/Material/4/bk1";
            }
            else
                return string.Empty;
        }
        else
        {
            return "Art/Material/5/bk1";
        }
    }


    /// <summary>
    /// GameState, FingerState, SpecialState and LayoutState store values without calling
    /// UpdatePanel, so changing them raises no updateEvent.
    /// </summary>
    public GameState GameState
    {
        set
        {
            gameState = value;
        }
        get
        {
            return gameState;
        }
    }

    public FingerState FingerState
    {
        set
        {
            fingerState = value;
        }
        get
        {
            return fingerState;
        }
    }

    public SpecialState SpecialState
    {
        set
        {
            specialState = value;
        }
        get
        {
            return specialState;
        }
    }

    public LayoutState LayoutState
    {
        set
        {
            layoutState = value;
        }
        get
        {
            return layoutState;
        }
    }

    /// <summary>
    /// Refreshes only when the count changes. Setting the same value again raises nothing.
    /// </summary>
    public int Num_success
    {
        set
        {
           if(num_success != value)
            {
                num_success = value;
                UpdatePanel();
            }
            
        }
        get
        {
            return num_success;
        }
    }

    /// <summary>
    /// Setting a new level first chooses day or night, then raises levelUp for levels 1 and 9,
    /// stores the value, and finally raises updateEvent.
    /// </summary>
    public int Level
    {
        set
        {
            if(level != value)
            {
                // Resetting to 0 keeps the current DayState. Any other new level rolls it again.
                if (value != 0)
                {
                        // The int overload of Random.Range excludes its upper bound, so ra is 0 or
                        // 1, giving day or night with equal chance.
                        int ra = Random.Range(0, 2);
                        if (ra == 0)
                        {
                            DayState = DayState.Day;
                        }
                        else if (ra == 1)
                        {
                            DayState = DayState.Night;
                        }
                    
                }
                // levelUp fires before level is assigned, so a subscriber reading Level during
                // that event still sees the old value.
                if( value == 1 || value == 9)
                {
                    LevelUp();
                   
                }
                level = value;
                // The DayState setter raises nothing itself, so this call is what publishes a
                // day/night change made by a level change.
                UpdatePanel();
            }
        }
        get
        {
            return level;
        }
    }

    /// <summary>
    /// Exact float comparison: going from 30 to 29.98 refreshes, while assigning 30 again does not.
    /// </summary>
    public float Time_left
    {
        set
        {
            if(time_left != value)
            {
                time_left = value;
                UpdatePanel();
            }
            
        }
        get
        {
            return time_left;
        }
    }

    /// <summary>
    /// Time_use, Cell_white, CurTime, AnimalType, Num_perfect and similar plain setters never call
    /// UpdatePanel.
    /// </summary>
    public float Time_use
    {
        set
        {
            time_use = value;
        }
        get
        {
            return time_use;
        }
    }

    public int Cell_white
    {
        set
        {
            cell_white = value;
        }
        get
        {
            return cell_white;
        }
    }

    public int Highest_score
    {
        set
        {
            if (highest_score != value)
            {
                highest_score = value;
                UpdatePanel();
            }
        }
        get
        {
            return highest_score;
        }
    }

    public int Num_TimeStill
    {
        set
        {
            if (num_TimeStill != value)
            {
                num_TimeStill = value;
                UpdatePanel();
            }
        }
        get
        {
            return num_TimeStill;
        }
    }

    public int Num_ContinuousLighting
    {
        set
        {
            if (num_ContinuousLighting != value)
            {
                num_ContinuousLighting = value;
                UpdatePanel();
            }
        }
        get
        {
            return num_ContinuousLighting;
        }
    }

    public StringBuilder TargetStr
    {
        set
        {
            // Equals here is StringBuilder's comparison with another builder. Mutating the current
            // builder in place through the getter raises no update, because the setter is never
            // called.
            if (!targetStr.Equals(value))
            {
                targetStr = value;
                UpdatePanel();
            }
        }
        get
        {
            return targetStr;
        }
    }

    public StringBuilder NowStr
    {
        set
        {
            if (!nowStr.Equals(value))
            {
                nowStr = value;
                UpdatePanel();
            }
        }
        get
        {
            return nowStr;
        }
    }

    public StyleState StyleState
    {
        set
        {
            styleState = value;
        }
        get
        {
            return styleState;
        }
    }

    /// <summary>
    /// A new mode value refreshes subscribers, and re-setting the same mode does not.
    /// </summary>
    public GameModeState GameModeState
    {
        set
        {
            if(gameModeState != value)
            {
                gameModeState = value;
                UpdatePanel();
            }
        }
        get
        {
            return gameModeState;
        }
    }

    public float CurTime
    {
        set
        {
            curTime = value;
        }
        get
        {
            return curTime;
        }
    }

    public AnimalType AnimalType
    {
        set
        {
            animalType = value;
        }
        get
        {
            return animalType;
        }
    }

    public int Num_perfect
    {
        set
        {
            num_perfect = value;
        }
        get
        {
            return num_perfect;
        }
    }

    public int Now_addmoney
    {
        set
        {
            now_addmoney = value;
        }
        get
        {
            return now_addmoney;
        }
    }

    /// <summary>
    /// Goes through the change check, so adding 0 raises no updateEvent, while adding 50 does.
    /// </summary>
    public int All_money
    {
        set
        {
            if(all_money != value)
            {
                all_money = value;
                UpdatePanel();
            }
        }
        get
        {
            return all_money;
        }
    }

    public int Deserved_money
    {
        set
        {
            deserved_money = value;
        }
        get
        {
            return deserved_money;
        }
    }

    public int Num_ad
    {
        set
        {
            num_ad = value;
        }
        get
        {
            return num_ad;
        }
    }

    public int Num_ice
    {
        set
        {
            num_ice = value;
        }
        get
        {
            return num_ice;
        }
    }

    public int Num_disturb
    {
        set
        {
            num_disturb = value;
        }
        get
        {
            return num_disturb;
        }
    }

    public int Exp
    {
        set
        {
            if (exp != value)
            {
                exp = value;
                UpdatePanel();
            }
        }
        get
        {
            return exp;
        }
    }

    /// <summary>
    /// Stores the value without notifying. Callers that change DayState outside the Level setter
    /// get no updateEvent from it.
    /// </summary>
    public DayState DayState
    {
        set
        {
            if (dayState != value)
            {
                dayState = value;
            }
        }
        get
        {
            return dayState;
        }
    }

    /// <summary>
    /// AnimalSpecies notifies on change, unlike the public chooseAnimal field.
    /// </summary>
    public AnimalSpecies AnimalSpecies
    {
        set
        {
            if (animalSpecies != value)
            {
                animalSpecies = value;
                UpdatePanel();
            }
        }
        get
        {
            return animalSpecies;
        }
    }

    public int Num_tap
    {
        set
        {
            if (num_tap != value)
            {
                num_tap = value;
                UpdatePanel();
            }
        }
        get
        {
            return num_tap;
        }
    }

    public int Best_num_success_TimeMode
    {
        set
        {
            if (best_num_success_TimeMode != value)
            {
                best_num_success_TimeMode = value;
                UpdatePanel();
            }
        }
        get
        {
            return best_num_success_TimeMode;
        }
    }

    public int Best_level_EndlessMode
    {
        set
        {
            if (best_level_EndlessMode != value)
            {
                best_level_EndlessMode = value;
                UpdatePanel();
            }
        }
        get
        {
            return best_level_EndlessMode;
        }
    }

    public float Best_time_Whac_A_Mole
    {
        set
        {
            if (best_time_Whac_A_Mole != value)
            {
                best_time_Whac_A_Mole = value;
                UpdatePanel();
            }
        }
        get
        {
            return best_time_Whac_A_Mole;
        }
    }

    /// <summary>
    /// Refreshes only when the difficulty differs from the stored one.
    /// </summary>
    public DifficultState DifficultState
    {
        set
        {
            if (difficultState != value)
            {
                difficultState = value;
                UpdatePanel();
            }
            difficultState = value;

        }
        get
        {
            return difficultState;
        }

    }

    public bool IsVictory
    {
        set
        {
            isVictory = value;
        }
        get
        {
            return isVictory;
        }
    }

    public float CurTime2
    {
        set
        {
            curTime2 = value;
        }
        get
        {
            return curTime2;
        }
    }

    /// <summary>
    /// ShareTime refreshes subscribers on change, whereas SweepstakesTime below stores silently.
    /// </summary>
    public int ShareTime
    {
        set
        {
            if (shareTime != value)
            {
                shareTime = value;
                UpdatePanel();
            }
        }
        get
        {
            return shareTime;
        }
    }

    public int SweepstakesTime
    {
        set
        {
            sweepstakesTime = value;
        }
        get
        {
            return sweepstakesTime;
        }
    }
}
