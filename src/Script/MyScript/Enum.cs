// 方块样式枚举
public enum StyleState
{
    Style_1,
    Style_2,
    Style_3,
    Style_4,
    Style_5,
    Style_6,
    Style_7
}
// 难度枚举
public enum DifficultState
{
    Easy,
    Medium,
    Hard
}

// 游戏布局状态枚举
public enum LayoutState
{
    _2_2,
    _3_3,
    _4_4
}
// 游戏节奏状态枚举
public enum GameModeState
{
    TimeMode,
    EndlessMode,
    Whac_A_Mole
}
// 白天夜晚枚举
public enum DayState
{
    Day,
    Night,
    Whole
}

// 游戏状态枚举
public enum GameState
{
    Start,
    Pause,
    End,
    Idle
}
// 手指状态枚举
public enum FingerState
{
    Click,
    Slide
}
// 特殊方块枚举
public enum SpecialState
{
    General,
    Rotate,
    TimeStill,
    ContinuousLighting
}

// 动物肤色枚举
public enum AnimalSpecies
{
    Sheep,  // 绵羊
    Frog,   // 青蛙
    Cow,    // 奶牛
    Rabbit, // 兔子
    Deer,   // 麋鹿
    Dog,    // 狗
    Hamster,// 仓鼠
    Cat,    // 猫
    Fox,    // 狐狸
    Chameleon// 变色龙
}

// 动物类别广枚举，活跃在白天还是夜晚
public enum AnimalType
{
    DayAnimal,
    NightAnimal
}
