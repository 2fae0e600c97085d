using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LanguageChoose : MonoBehaviour
{
    private string languageJson;

    /// <summary>
    /// Running in Awake installs the language data before the Start methods of scene objects run.
    /// </summary>
    private void Awake()
    {
        ChooseLanguage();
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void ChooseLanguage()
    {
        string languageStr = Application.systemLanguage.ToString();
        // Any of the three Chinese SystemLanguage names selects Chinese. Every other value,
        // including Unknown, falls back to English.
        if (languageStr == "ChineseSimplified" || languageStr == "ChineseTraditional" || languageStr == "Chinese")
        {
            // The Resources path has no file extension, and the asset is loaded as a TextAsset.
            languageJson = (Resources.Load("Language/Chinese") as TextAsset).text;
        }
        else
        {
            languageJson = (Resources.Load("Language/English") as TextAsset).text;
        }
        // JsonUtility fills only those LanguageData fields whose names match keys in the JSON.
        LanguageData languageData = JsonUtility.FromJson<LanguageData>(languageJson);
        LanguageData.SetInstance(languageData);
    }

    IEnumerator LoadWWW()
    {
        string languageStr = Application.systemLanguage.ToString();
        if (languageStr == "ChineseSimplified" || languageStr == "ChineseTraditional" || languageStr == "Chinese")
        {

            Debug.Log("111111111111111");
            WWW www = new WWW(Application.streamingAssetsPath + "\\Language\\Chinese.txt");
            yield return www;
            string languageJson = www.text;
            Debug.Log(languageJson);
            LanguageData languageData = JsonUtility.FromJson<LanguageData>(languageJson);
            LanguageData.SetInstance(languageData);
        }
        else
        {
            WWW www = new WWW(Application.streamingAssetsPath + "\\Language\\English.txt");
            yield return www;
            string languageJson = www.text;
            LanguageData languageData = JsonUtility.FromJson<LanguageData>(languageJson);
            LanguageData.SetInstance(languageData);
        }
    }
}
