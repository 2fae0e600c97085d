using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        Application.targetFrameRate = 60;
    }
    // Start is called before the first frame update
    void Start()
    {
        SaveManager.Instance.InitData();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDestroy()
    {
    }
}
