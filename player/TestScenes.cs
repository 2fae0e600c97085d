// The two developer scenes: SliceTest (cells on layer 12 that Test hides on a click) and MusicTest (a
// playing AudioSource whose spectrum MusicTest reads).
using UnityEngine;

public static class TestScenes
{
    public static void SliceTest()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(1.1f, 10f, -1.1f);
        for (int i = 0; i < 9; i++)
        {
            var cell = new GameObject("Slice" + i) { layer = 12 };
            cell.transform.position = new Vector3(i % 3 * 1.1f, 0f, -(i / 3) * 1.1f);
            cell.AddComponent<MeshRenderer>();
            cell.AddComponent<BoxCollider>();
            cell.AddComponent<SliceValue>();
        }
        new GameObject("Test").AddComponent<Test>();
    }

    public static void MusicTest()
    {
        var music = new GameObject("Music");
        var source = music.AddComponent<AudioSource>();
        source.clip = Resources.Load<AudioClip>("Audio/音效/BGM_001");
        source.Play();
        music.AddComponent<MusicTest>();
    }
}
