/*
 * Looks up the scene object named Game on wake, and keeps an empty handler subscribed to the
 * player data update event from Start until destruction.
 */
using UnityEngine;

public class NowCellButtom : MonoBehaviour
{
    private Transform _game;

    private void Awake()
    {
        _game = GameObject.Find("Game").transform;
    }

    private void Start()
    {
        PlayerData.Instance.updateEvent += UpdateNowCellButtom;
    }


    private void Update()
    {
    }

    private void OnDestroy()
    {
        PlayerData.Instance.updateEvent -= UpdateNowCellButtom;
    }

    private void UpdateNowCellButtom()
    {
    }

    private void AddDel()
    {
    }
}
