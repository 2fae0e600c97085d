/// <summary>
/// Holds one set of display strings in private serialized fields, each exposed by a get/set
/// property that reads or writes the field directly with no checks. One shared object is kept in a
/// static field. It stays null until SetInstance is called, and SetInstance stores the given object
/// or, for null, a new object whose strings are all null, so readers of Instance must run after
/// that call. The strings form groups: ten animal-named strings each followed by an Unlock string,
/// three modes and three difficulties each followed by an Introduce string, and single labels for
/// buttons, prompts, rewards and ads.
/// </summary>
public class LanguageData 

{
    /// <summary>
    /// The shared object returned by Instance. Only SetInstance assigns it and nothing creates it
    /// on demand, so it is null before the first SetInstance call.
    /// </summary>
    private static LanguageData instance;
    /// <summary>
    /// SerializeField lets Unity's serializer read and write this private field, as it does for
    /// every string field below. Serialized data is matched to fields by name, so renaming a field
    /// stops its stored value from loading into it.
    /// </summary>
    [UnityEngine.SerializeField]

    private string name;

    /// <summary>
    /// In field order, day comes before the first five animal pairs and night before the next five.
    /// </summary>
    [UnityEngine.SerializeField]

    private string day;

    /// <summary>
    /// Each animal field is followed by its Unlock field. Both are separate strings with their own
    /// property, so writing Sheep leaves SheepUnlock unchanged.
    /// </summary>
    [UnityEngine.SerializeField]

    private string sheep;

    [UnityEngine.SerializeField]

    private string sheepUnlock;

    [UnityEngine.SerializeField]

    private string dog;

    [UnityEngine.SerializeField]

    private string dogUnlock;

    [UnityEngine.SerializeField]

    private string cow;

    [UnityEngine.SerializeField]

    private string cowUnlock;

    [UnityEngine.SerializeField]

    private string rabbit;

    [UnityEngine.SerializeField]

    private string rabbitUnlock;

    [UnityEngine.SerializeField]

    private string deer;

    [UnityEngine.SerializeField]

    private string deerUnlock;

    [UnityEngine.SerializeField]

    private string night;

    [UnityEngine.SerializeField]

    private string frog;

    [UnityEngine.SerializeField]

    private string frogUnlock;

    [UnityEngine.SerializeField]

    private string hamster;

    [UnityEngine.SerializeField]

    private string hamsterUnlock;

    [UnityEngine.SerializeField]

    private string cat;

    [UnityEngine.SerializeField]

    private string catUnlock;

    [UnityEngine.SerializeField]

    private string fox;

    [UnityEngine.SerializeField]

    private string foxUnlock;

    [UnityEngine.SerializeField]

    private string chameleon;

    [UnityEngine.SerializeField]

    private string chameleonUnlock;

    /// <summary>
    /// Each mode label is followed by its Introduce string, giving three label/description pairs
    /// that are read and written independently.
    /// </summary>
    [UnityEngine.SerializeField]

    private string timeMode;

    [UnityEngine.SerializeField]

    private string timeModeIntroduce;

    [UnityEngine.SerializeField]

    private string endlessMode;

    [UnityEngine.SerializeField]

    private string endlessModeIntroduce;

    [UnityEngine.SerializeField]

    private string speedinessMode;

    [UnityEngine.SerializeField]

    private string speedinessModeIntroduce;

    /// <summary>
    /// From here the labels stand alone, except for the three difficulty pairs further down.
    /// </summary>
    [UnityEngine.SerializeField]

    private string start;

    [UnityEngine.SerializeField]

    private string consumption;

    [UnityEngine.SerializeField]

    private string continuation;

    /// <summary>
    /// The leading underscore is needed because return is a C# keyword and cannot be a plain
    /// identifier. The Return property exposes it.
    /// </summary>
    [UnityEngine.SerializeField]

    private string _return;


    [UnityEngine.SerializeField]

    private string restart;

    [UnityEngine.SerializeField]

    private string resurrection;

    [UnityEngine.SerializeField]

    private string best;

    [UnityEngine.SerializeField]

    private string current;

    [UnityEngine.SerializeField]

    private string rank;

    [UnityEngine.SerializeField]

    private string reward;

    [UnityEngine.SerializeField]

    private string sweepstakes;

    /// <summary>
    /// The name get is legal because get is only a contextual keyword in C#. Inside the Get
    /// property the bare name get refers to this field.
    /// </summary>
    [UnityEngine.SerializeField]

    private string get;

    [UnityEngine.SerializeField]

    private string success;

    [UnityEngine.SerializeField]

    private string victory;

    [UnityEngine.SerializeField]

    private string defeat;

    [UnityEngine.SerializeField]

    private string money;

    [UnityEngine.SerializeField]

    private string yes;

    [UnityEngine.SerializeField]

    private string no;

    [UnityEngine.SerializeField]

    private string unlockornot;

    [UnityEngine.SerializeField]

    private string exitornot;

    [UnityEngine.SerializeField]

    private string shareToGetCubes;

    [UnityEngine.SerializeField]

    private string offlineReward;

    /// <summary>
    /// Each difficulty label is followed by its Introduce string, in the same pairing scheme as the
    /// modes.
    /// </summary>
    [UnityEngine.SerializeField]

    private string easy;

    [UnityEngine.SerializeField]

    private string easyIntroduce;

    [UnityEngine.SerializeField]

    private string normal;

    [UnityEngine.SerializeField]

    private string normalIntroduce;

    [UnityEngine.SerializeField]

    private string hard;

    [UnityEngine.SerializeField]

    private string hardIntroduce;



    [UnityEngine.SerializeField]

    private string shop;

    [UnityEngine.SerializeField]

    private string luckyBox;

    [UnityEngine.SerializeField]

    private string openTreasuce;

    [UnityEngine.SerializeField]

    private string timePause;

    [UnityEngine.SerializeField]

    private string tips;

    [UnityEngine.SerializeField]

    private string removeAds;

    /// <summary>
    /// The ad-related prompts are ordinary strings like the rest. Nothing in this class ties them
    /// to ad state.
    /// </summary>
    [UnityEngine.SerializeField]

    private string watchAdsGetCube;

    [UnityEngine.SerializeField]

    private string watchAdsForLucky;

    [UnityEngine.SerializeField]

    private string watchAdsToRevive;

    [UnityEngine.SerializeField]

    private string adsLoadingFailed;

    [UnityEngine.SerializeField]

    private string stop;

    /// <summary>
    /// These are the last two serialized fields. Each has a matching property at the end of the
    /// class.
    /// </summary>
    [UnityEngine.SerializeField]

    private string dailyAnimal;

    [UnityEngine.SerializeField]

    private string nightAnimal;



    /// <summary>
    /// With no access modifier the constructor is private, so code outside the class cannot write
    /// new LanguageData(). SetInstance is the only shown code that constructs one.
    /// </summary>
    LanguageData ()

    {
    }

    /// <summary>
    /// Returns the stored object as it is, so callers get null if SetInstance has not run yet.
    /// </summary>
    public static LanguageData Instance {
            get {
                    return instance;
            }
    }

    /// <summary>
    /// Replaces the shared object, and the previous one is dropped from Instance. Passing null
    /// installs an empty object instead of leaving Instance null. Later reads then get a non-null
    /// object whose properties all return null until something sets them.
    /// </summary>
    public static void SetInstance(LanguageData data)
    {
            if (data == null) {
                    instance = new LanguageData ();
            } else {
                    instance = data;
            }
    }

    /// <summary>
    /// Each property below is a plain pass-through to its field. The getter returns the field and
    /// the setter overwrites it with no validation, null included, and no change notification.
    /// </summary>
    public string Name
    {
        get
        {
            return name;
        }
        set
        {
            name = value;
        }
    }

    public string Day
    {
        get
        {
            return day;
        }
        set
        {
            day = value;
        }
    }

    /// <summary>
    /// Setters change the field of whichever object they are called on. Written through Instance, a
    /// value is seen by every later reader of Instance until SetInstance swaps the object.
    /// </summary>
    public string Sheep
    {
        get
        {
            return sheep;
        }
        set
        {
            sheep = value;
        }
    }

    public string SheepUnlock
    {
        get
        {
            return sheepUnlock;
        }
        set
        {
            sheepUnlock = value;
        }
    }

    public string Dog
    {
        get
        {
            return dog;
        }
        set
        {
            dog = value;
        }
    }

    public string DogUnlock
    {
        get
        {
            return dogUnlock;
        }
        set
        {
            dogUnlock = value;
        }
    }

    public string Cow
    {
        get
        {
            return cow;
        }
        set
        {
            cow = value;
        }
    }

    public string CowUnlock
    {
        get
        {
            return cowUnlock;
        }
        set
        {
            cowUnlock = value;
        }
    }

    public string Rabbit
    {
        get
        {
            return rabbit;
        }
        set
        {
            rabbit = value;
        }
    }

    public string RabbitUnlock
    {
        get
        {
            return rabbitUnlock;
        }
        set
        {
            rabbitUnlock = value;
        }
    }

    public string Deer
    {
        get
        {
            return deer;
        }
        set
        {
            deer = value;
        }
    }

    public string DeerUnlock
    {
        get
        {
            return deerUnlock;
        }
        set
        {
            deerUnlock = value;
        }
    }

    public string Night
    {
        get
        {
            return night;
        }
        set
        {
            night = value;
        }
    }

    public string Frog
    {
        get
        {
            return frog;
        }
        set
        {
            frog = value;
        }
    }

    public string FrogUnlock
    {
        get
        {
            return frogUnlock;
        }
        set
        {
            frogUnlock = value;
        }
    }

    public string Hamster
    {
        get
        {
            return hamster;
        }
        set
        {
            hamster = value;
        }
    }

    public string HamsterUnlock
    {
        get
        {
            return hamsterUnlock;
        }
        set
        {
            hamsterUnlock = value;
        }
    }

    public string Cat
    {
        get
        {
            return cat;
        }
        set
        {
            cat = value;
        }
    }

    public string CatUnlock
    {
        get
        {
            return catUnlock;
        }
        set
        {
            catUnlock = value;
        }
    }

    public string Fox
    {
        get
        {
            return fox;
        }
        set
        {
            fox = value;
        }
    }

    public string FoxUnlock
    {
        get
        {
            return foxUnlock;
        }
        set
        {
            foxUnlock = value;
        }
    }

    public string Chameleon
    {
        get
        {
            return chameleon;
        }
        set
        {
            chameleon = value;
        }
    }

    public string ChameleonUnlock
    {
        get
        {
            return chameleonUnlock;
        }
        set
        {
            chameleonUnlock = value;
        }
    }

    /// <summary>
    /// The mode and Introduce properties map one-to-one onto the three label/description field
    /// pairs.
    /// </summary>
    public string TimeMode
    {
        get
        {
            return timeMode;
        }
        set
        {
            timeMode = value;
        }
    }

    public string TimeModeIntroduce
    {
        get
        {
            return timeModeIntroduce;
        }
        set
        {
            timeModeIntroduce = value;
        }
    }

    public string EndlessMode
    {
        get
        {
            return endlessMode;
        }
        set
        {
            endlessMode = value;
        }
    }

    public string EndlessModeIntroduce
    {
        get
        {
            return endlessModeIntroduce;
        }
        set
        {
            endlessModeIntroduce = value;
        }
    }

    public string SpeedinessMode
    {
        get
        {
            return speedinessMode;
        }
        set
        {
            speedinessMode = value;
        }
    }

    public string SpeedinessModeIntroduce
    {
        get
        {
            return speedinessModeIntroduce;
        }
        set
        {
            speedinessModeIntroduce = value;
        }
    }

  


    /// <summary>
    /// Properties are not declared in field order: start is declared before consumption, but the
    /// Start property appears much later. Each property still maps to the field of the same name.
    /// </summary>
    public string Consumption
    {
        get
        {
            return consumption;
        }
        set
        {
            consumption = value;
        }
    }

    public string Continuation
    {
        get
        {
            return continuation;
        }
        set
        {
            continuation = value;
        }
    }

    /// <summary>
    /// Reads and writes _return, which carries the underscore only because return is reserved.
    /// </summary>
    public string Return
    {
        get
        {
            return _return;
        }
        set
        {
            _return = value;
        }
    }



    public string Restart
    {
        get
        {
            return restart;
        }
        set
        {
            restart = value;
        }
    }

    public string Resurrection
    {
        get
        {
            return resurrection;
        }
        set
        {
            resurrection = value;
        }
    }

    public string Best
    {
        get
        {
            return best;
        }
        set
        {
            best = value;
        }
    }

    public string Current
    {
        get
        {
            return current;
        }
        set
        {
            current = value;
        }
    }

    public string Rank
    {
        get
        {
            return rank;
        }
        set
        {
            rank = value;
        }
    }

    public string Reward
    {
        get
        {
            return reward;
        }
        set
        {
            reward = value;
        }
    }

    public string Sweepstakes
    {
        get
        {
            return sweepstakes;
        }
        set
        {
            sweepstakes = value;
        }
    }

    /// <summary>
    /// The getter named get returns the field named get. The compiler tells them apart by position:
    /// accessor keyword here, identifier in the return statement.
    /// </summary>
    public string Get
    {
        get
        {
            return get;
        }
        set
        {
            get = value;
        }
    }

    public string Success
    {
        get
        {
            return success;
        }
        set
        {
            success = value;
        }
    }

    public string Victory
    {
        get
        {
            return victory;
        }
        set
        {
            victory = value;
        }
    }

    /// <summary>
    /// The difficulty properties pair each label with its Introduce text, matching the field pairs.
    /// </summary>
    public string Easy
    {
        get
        {
            return easy;
        }
        set
        {
            easy = value;
        }
    }

    public string EasyIntroduce
    {
        get
        {
            return easyIntroduce;
        }
        set
        {
            easyIntroduce = value;
        }
    }

    public string Normal
    {
        get
        {
            return normal;
        }
        set
        {
            normal = value;
        }
    }

    public string NormalIntroduce
    {
        get
        {
            return normalIntroduce;
        }
        set
        {
            normalIntroduce = value;
        }
    }

    public string Hard
    {
        get
        {
            return hard;
        }
        set
        {
            hard = value;
        }
    }

    public string HardIntroduce
    {
        get
        {
            return hardIntroduce;
        }
        set
        {
            hardIntroduce = value;
        }
    }

    public string Shop
    {
        get
        {
            return shop;
        }
        set
        {
            shop = value;
        }
    }

    public string LuckyBox
    {
        get
        {
            return luckyBox;
        }
        set
        {
            luckyBox = value;
        }
    }

    /// <summary>
    /// The property name keeps the same spelling as its field, openTreasuce, so a rename has to
    /// change both together.
    /// </summary>
    public string OpenTreasuce
    {
        get
        {
            return openTreasuce;
        }
        set
        {
            openTreasuce = value;
        }
    }

    
    public string TimePause
    {
        get
        {
            return timePause;
        }
        set
        {
            timePause = value;
        }
    }

    public string Tips
    {
        get
        {
            return tips;
        }
        set
        {
            tips = value;
        }
    }

    public string RemoveAds
    {
        get
        {
            return removeAds;
        }
        set
        {
            removeAds = value;
        }
    }

    /// <summary>
    /// Start maps to the start field declared near consumption, despite appearing this far down.
    /// </summary>
    public string Start
    {
        get
        {
            return start;
        }
        set
        {
            start = value;
        }
    }

    public string Defeat
    {
        get
        {
            return defeat;
        }
        set
        {
            defeat = value;
        }
    }

    public string Money
    {
        get
        {
            return money;
        }
        set
        {
            money = value;
        }
    }

    public string Yes
    {
        get
        {
            return yes;
        }
        set
        {
            yes = value;
        }
    }

    public string No
    {
        get
        {
            return no;
        }
        set
        {
            no = value;
        }
    }

    public string Unlockornot
    {
        get
        {
            return unlockornot;
        }
        set
        {
            unlockornot = value;
        }
    }

    public string Exitornot
    {
        get
        {
            return exitornot;
        }
        set
        {
            exitornot = value;
        }
    }

    public string ShareToGetCubes
    {
        get
        {
            return shareToGetCubes;
        }
        set
        {
            shareToGetCubes = value;
        }
    }

    public string OfflineReward
    {
        get
        {
            return offlineReward;
        }
        set
        {
            offlineReward = value;
        }
    }

    /// <summary>
    /// The three WatchAds properties and AdsLoadingFailed are independent strings; none checks or
    /// affects the others.
    /// </summary>
    public string WatchAdsGetCube
    {
        get
        {
            return watchAdsGetCube;
        }
        set
        {
            watchAdsGetCube = value;
        }
    }

    public string WatchAdsForLucky
    {
        get
        {
            return watchAdsForLucky;
        }
        set
        {
            watchAdsForLucky = value;
        }
    }

    public string WatchAdsToRevive
    {
        get
        {
            return watchAdsToRevive;
        }
        set
        {
            watchAdsToRevive = value;
        }
    }

    public string AdsLoadingFailed
    {
        get
        {
            return adsLoadingFailed;
        }
        set
        {
            adsLoadingFailed = value;
        }
    }

    public string Stop
    {
        get
        {
            return stop;
        }
        set
        {
            stop = value;
        }
    }

    /// <summary>
    /// DailyAnimal and NightAnimal are the last pass-through properties and end the class.
    /// </summary>
    public string DailyAnimal
    {
        get
        {
            return dailyAnimal;
        }
        set
        {
            dailyAnimal = value;
        }
    }

    public string NightAnimal
    {
        get
        {
            return nightAnimal;
        }
        set
        {
            nightAnimal = value;
        }
    }

}
