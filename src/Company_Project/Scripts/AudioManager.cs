/*
 * Central sound player: one scene instance exposes itself through Instance and drives six
 * AudioSources on its own GameObject, one per sound category. Awake takes the sources by component
 * order, Start loads the clips from Resources, and each Event method maps a string key to a clip
 * and plays it. For animal sounds, the player's selected species in PlayerData also picks the
 * clip. hasMusic gates background music and hasNoise gates the other categories, and SaveManager
 * sets both from saved settings. Background music fades in through MusicStart and out through
 * MusicEnd, whose coroutines step the volume and cancel each other.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// BackgroundAudioEvent reads this before each play; false makes it do nothing and leaves music
    /// that is already playing untouched.
    /// </summary>
    public bool hasMusic = true;
    /// <summary>
    /// Gates the prompt, UI, tap, effect and animal events in the same way.
    /// </summary>
    public bool hasNoise = true;

    /// <summary>
    /// Awake sets this with no duplicate check, so the last instance to wake wins, and it stays
    /// null until some AudioManager has run Awake.
    /// </summary>
    private static AudioManager instance;
    public static AudioManager Instance
    {
        get
        {
            return instance;
        }

    }
    /// <summary>
    /// Awake overwrites all six sources from the components on this GameObject, so inspector
    /// assignments here are replaced.
    /// </summary>
    public AudioSource backgroundAudio;
    public AudioSource promptAudio;
    public AudioSource uiAudio;
    public AudioSource tapAudio;
    public AudioSource effectAudio;
    public AudioSource animalAudio;

    /// <summary>
    /// Clip fields are grouped by the event that plays them: 1 is background, 2 prompt, 3 UI and 4
    /// tap, and 6 is animal, indexed by species and then by event.
    /// </summary>
    AudioClip audio_1_1;
    AudioClip audio_1_2;
    AudioClip audio_1_3;
    AudioClip audio_1_4;

    AudioClip audio_2_1;
    AudioClip audio_2_2;
    AudioClip audio_2_3;
    AudioClip audio_2_4;

    AudioClip audio_3_1;
    AudioClip audio_3_2;
    AudioClip audio_3_3;
    AudioClip audio_3_4;
    AudioClip audio_3_5;

    AudioClip audio_4_1;
    AudioClip audio_4_2;

    AudioClip audio_6_1_1;
    AudioClip audio_6_1_2;
    AudioClip audio_6_1_3;
    AudioClip audio_6_2_1;
    AudioClip audio_6_2_2;
    AudioClip audio_6_2_3;
    AudioClip audio_6_3_1;
    AudioClip audio_6_3_2;
    AudioClip audio_6_3_3;
    AudioClip audio_6_4_1;
    AudioClip audio_6_4_2;
    AudioClip audio_6_4_3;
    AudioClip audio_6_5_1;
    AudioClip audio_6_5_2;
    AudioClip audio_6_5_3;
    AudioClip audio_6_6_1;
    AudioClip audio_6_6_2;
    AudioClip audio_6_6_3;
    AudioClip audio_6_7_1;
    AudioClip audio_6_7_2;
    AudioClip audio_6_7_3;
    AudioClip audio_6_8_1;
    AudioClip audio_6_8_2;
    AudioClip audio_6_8_3;
    AudioClip audio_6_9_1;
    AudioClip audio_6_9_2;
    AudioClip audio_6_9_3;
    AudioClip audio_6_10_1;
    AudioClip audio_6_10_2;
    AudioClip audio_6_10_3;
    void Awake()
    {
        instance = this;

        // Indexes follow the order of components on the GameObject, which needs at least six
        // AudioSources; reordering them changes which category plays through which source.
        backgroundAudio = GetComponents<AudioSource>()[0];
        promptAudio = GetComponents<AudioSource>()[1];
        uiAudio = GetComponents<AudioSource>()[2];
        tapAudio = GetComponents<AudioSource>()[3];
        effectAudio = GetComponents<AudioSource>()[4];
        animalAudio = GetComponents<AudioSource>()[5];
    }
    private void Start()
    {
        // Clips load in Start, after Awake, so an event fired before this gives its source a null
        // clip and nothing is heard.
        audio_1_1 = Resources.Load<AudioClip>("Audio/音效/BGM_003");
        audio_1_2 = Resources.Load<AudioClip>("Audio/音效/BGM_002");
        audio_1_3 = Resources.Load<AudioClip>("Audio/音效/BGM_004");
        audio_1_4 = Resources.Load<AudioClip>("Audio/音效/BGM_001");

        audio_2_1 = Resources.Load<AudioClip>("Audio/方块音乐/倒计时_01");
        audio_2_2 = Resources.Load<AudioClip>("Audio/方块音乐/倒计时_02");
        audio_2_3 = Resources.Load<AudioClip>("Audio/方块音乐/胜利");
        audio_2_4 = Resources.Load<AudioClip>("Audio/方块音乐/失败");

        audio_3_1 = Resources.Load<AudioClip>("Audio/修改/按钮");
        audio_3_2 = Resources.Load<AudioClip>("Audio/方块音乐/游戏进入");
        audio_3_3 = Resources.Load<AudioClip>("Audio/修改/获得物品");
        audio_3_4 = Resources.Load<AudioClip>("Audio/修改/抽奖");
        audio_3_5 = Resources.Load<AudioClip>("Audio/修改/不能点击");

        audio_4_1 = Resources.Load<AudioClip>("Audio/修改/点击方块");
        audio_4_2 = Resources.Load<AudioClip>("Audio/方块音乐/冰");

        // The last index is 1 for Interact, 2 for Drop and 3 for Death, matching the keys in
        // AnimalAudioEvent.
        audio_6_1_1 = Resources.Load<AudioClip>("Audio/动物音效/羊_互动");
        audio_6_1_2 = Resources.Load<AudioClip>("Audio/动物音效/羊_掉落");
        audio_6_1_3 = Resources.Load<AudioClip>("Audio/动物音效/羊_消失");
        audio_6_2_1 = Resources.Load<AudioClip>("Audio/动物音效/狗_互动");
        audio_6_2_2 = Resources.Load<AudioClip>("Audio/动物音效/狗_掉落");
        audio_6_2_3 = Resources.Load<AudioClip>("Audio/动物音效/狗_消失");
        audio_6_3_1 = Resources.Load<AudioClip>("Audio/修改/牛_互动");
        audio_6_3_2 = Resources.Load<AudioClip>("Audio/修改/牛_掉落");
        audio_6_3_3 = Resources.Load<AudioClip>("Audio/修改/牛_消失");
        audio_6_4_1 = Resources.Load<AudioClip>("Audio/动物音效/兔子_互动");
        audio_6_4_2 = Resources.Load<AudioClip>("Audio/动物音效/兔子_掉落");
        audio_6_4_3 = Resources.Load<AudioClip>("Audio/动物音效/兔子_消失");
        // This species and the one at index 9 load the same path for all three events, so each
        // event plays the same sound.
        audio_6_5_1 = Resources.Load<AudioClip>("Audio/动物音效/鹿_通用");
        audio_6_5_2 = Resources.Load<AudioClip>("Audio/动物音效/鹿_通用");
        audio_6_5_3 = Resources.Load<AudioClip>("Audio/动物音效/鹿_通用");
        audio_6_6_1 = Resources.Load<AudioClip>("Audio/动物音效/大嘴鸟_互动");
        audio_6_6_2 = Resources.Load<AudioClip>("Audio/动物音效/大嘴鸟_掉落");
        audio_6_6_3 = Resources.Load<AudioClip>("Audio/动物音效/大嘴鸟_消失");
        audio_6_7_1 = Resources.Load<AudioClip>("Audio/动物音效/仓鼠_互动");
        audio_6_7_2 = Resources.Load<AudioClip>("Audio/动物音效/仓鼠_掉落");
        audio_6_7_3 = Resources.Load<AudioClip>("Audio/动物音效/仓鼠_消失");
        audio_6_8_1 = Resources.Load<AudioClip>("Audio/动物音效/猫_互动");
        audio_6_8_2 = Resources.Load<AudioClip>("Audio/动物音效/猫_掉落");
        audio_6_8_3 = Resources.Load<AudioClip>("Audio/动物音效/猫_消失");
        audio_6_9_1 = Resources.Load<AudioClip>("Audio/动物音效/狐狸_通用");
        audio_6_9_2 = Resources.Load<AudioClip>("Audio/动物音效/狐狸_通用");
        audio_6_9_3 = Resources.Load<AudioClip>("Audio/动物音效/狐狸_通用");
        // Only the Interact clip is loaded for index 10; AnimalAudioEvent assigns null for the
        // other two events of that species.
        audio_6_10_1 = Resources.Load<AudioClip>("Audio/动物音效/变色龙_互动");
    }
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// A key that matches no branch keeps the last assigned clip and still restarts it. For "Load",
    /// audio_1_4 is selected, then MusicStart sets the volume to 0 and starts the fade before Play,
    /// so the track begins silent and rises.
    /// </summary>
    public void BackgroundAudioEvent(string str)
    {
        if (hasMusic)
        {
            if (str == "TimeMode")
            {
                backgroundAudio.clip = audio_1_1;
            }
            else if (str == "EndlessMode")
            {
                backgroundAudio.clip = audio_1_2;
            }
            else if (str == "Whac_A_Mole")
            {
                backgroundAudio.clip = audio_1_3;
            }
            else if(str == "Load")
            {
                backgroundAudio.clip = audio_1_4;
            }
            backgroundAudio.volume = 0.3f;
            MusicStart();
            backgroundAudio.Play();
        }
    }
    /// <summary>
    /// As in the other events, an unmatched key replays the previous prompt clip, and Play restarts
    /// the source, so a new prompt cuts off one still playing.
    /// </summary>
    public void PromptAudioEvent(string str)
    {
        if (hasNoise)
        {
            if (str == "Countdown")
            {
                promptAudio.clip = audio_2_1;
            }
            else if (str == "Countdown2")
            {
                promptAudio.clip = audio_2_2;
            }
            else if (str == "Victory")
            {
                promptAudio.clip = audio_2_3;
            }
            else if (str == "Defeat")
            {
                promptAudio.clip = audio_2_4;
            }
            promptAudio.Play();
        }
    }
    public void UIAudioEvent(string str)
    {
        if (hasNoise)
        {
            if (str == "Normal")
            {
                uiAudio.clip = audio_3_1;
            }
            else if (str == "Enter")
            {
                uiAudio.clip = audio_3_2;
            }
            else if (str == "Get")
            {
                uiAudio.clip = audio_3_3;
            }
            else if (str == "Lot1") //点击抽奖键
            {
                uiAudio.clip = audio_3_4;
            }
            else if (str == "Lot2") //抽奖结果
            {
                uiAudio.clip = audio_3_4;
            }
            else if (str == "Lot3") //抽奖出散落
            {
                uiAudio.clip = audio_3_4;
            }
            else if (str == "Lot4")
            {
                uiAudio.clip = audio_3_4;
            }
            else if (str == "Error")
            {
                uiAudio.clip = audio_3_5;
            }
            uiAudio.Play();
        }
    }
    public void TapAudioEvent(string str)
    {
        if (hasNoise)
        {
            // Only Normal sets the volume to 0.5; Ice plays at whatever volume the source already
            // has, which is also 0.5 after any Normal tap.
            if (str == "Normal")
            {
                tapAudio.volume = 0.5f;
                tapAudio.clip = audio_4_1;
            }
            else if (str == "Ice")
            {
                tapAudio.clip = audio_4_2;
            }
            tapAudio.Play();
        }
        
    }
    public void EffectAudioEvent(string str)
    {
        if (hasNoise)
        {

        }
    }
    /// <summary>
    /// The clip depends on the species selected in PlayerData at call time, then on the key
    /// Interact, Drop or Death; if either matches no branch, the previous clip plays again.
    /// </summary>
    public void AnimalAudioEvent(string str)
    {
        if (hasNoise)
        {
            if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Sheep)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_1_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_1_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_1_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Dog)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_2_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_2_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_2_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cow)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_3_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_3_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_3_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Rabbit)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_4_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_4_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_4_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Deer)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_5_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_5_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_5_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Frog)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_6_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_6_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_6_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Hamster)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_7_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_7_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_7_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Cat)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_8_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_8_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_8_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Fox)
            {
                if (str == "Interact")
                {
                    animalAudio.clip = audio_6_9_1;
                }
                else if (str == "Drop")
                {
                    animalAudio.clip = audio_6_9_2;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = audio_6_9_3;
                }
            }
            else if (PlayerData.Instance.AnimalSpecies == AnimalSpecies.Chameleon)
            {
                if (str == "Interact")
                {
					animalAudio.clip = Resources.Load<AudioClip>("Audio/动物音效/变色龙_互动");
                    animalAudio.clip = audio_6_10_1;
                }
                else if (str == "Drop")
                {
                    // This species has no Drop or Death clip, so the null clip makes the following
                    // Play silent.
                    animalAudio.clip = null;
                }
                else if (str == "Death")
                {
                    animalAudio.clip = null;
                }
            }
            animalAudio.Play();
        }
    }

    /// <summary>
    /// Cancels a running fade-out first so it cannot keep lowering the volume, then restarts the
    /// fade-in from silence. Stopping by name works because both fades are started by name.
    /// </summary>
    public void MusicStart()
    {
        StopCoroutine("MusicEndIE");
        backgroundAudio.volume = 0f;
        StartCoroutine("MusicStartIE");
    }
    IEnumerator MusicStartIE()
    {
        // Raises the volume by 0.015 every 0.1 s: 0.3 / 0.015 = 20 steps, about 2 seconds. The cap
        // of 21 iterations ends the loop even if float rounding leaves the volume just under 0.3.
        for (int i = 0; i < 21; i++)
        {
            yield return new WaitForSeconds(0.1f);
            if (backgroundAudio.volume >= 0.3f)
            {
                break;
            }
            else
            {
                backgroundAudio.volume += 0.015f;
            }
        }
    }
    /// <summary>
    /// Starts from the fixed level 0.3, not the current volume, so calling it during a fade-in
    /// jumps to 0.3 before fading down.
    /// </summary>
    public void MusicEnd()
    {
        StopCoroutine("MusicStartIE");
        backgroundAudio.volume = 0.3f;
        StartCoroutine("MusicEndIE");
    }
    IEnumerator MusicEndIE()
    {
        // Lowers the volume by 0.015 every 0.2 s, about 4 seconds from 0.3, and stops the source
        // once a check sees the volume at or below 0.
        for (int i = 0; i < 21; i++)
        {
            yield return new WaitForSeconds(0.2f);
            if (backgroundAudio.volume <= 0f)
            {
                backgroundAudio.Stop();
                break;
            }
            else
            {
                backgroundAudio.volume -= 0.015f;
            }
        }
    }
}
