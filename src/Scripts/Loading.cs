/*
 * Runs a timed splash. After 4 seconds it starts the "Load" background music, fades rawImage out
 * over 0.25 s and triggers the main screen effect. It then destroys trans at 4.3 s and itself at 5
 * s.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    public Transform trans;
    public RawImage rawImage;
    private void Awake()
    {
        trans.gameObject.SetActive(true);
    }
    // Use this for initialization
    void Start()
    {
        Invoke("StartBGM", 4);
        Invoke("ToFade", 4);
        Destroy(trans.gameObject, 4.3f);
        Destroy(gameObject, 5f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void StartBGM()
    {
        AudioManager.Instance.BackgroundAudioEvent("Load");
    }

    void ToFade()
    {
        rawImage.DOFade(0, 0.25f);
        // This texture swap shows during the 0.3 s left before trans is destroyed.
        trans.GetComponent<RawImage>().texture = Resources.Load<Texture>("Art/方块UI/一个像素点");
        Game.Instance.uiEffect.MainScreenEffect();
    }
}
