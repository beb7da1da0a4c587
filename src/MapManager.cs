using System.Collections.Generic;
using UnityEngine;

public class MapManager : MonoBehaviour
{
    public static MapManager Instance;
    public List<Map> mapList = new List<Map>();
    // The one map that the modes other than career share.
    public Map Temp = new Map();
    public Map currentMap;

    void Awake()
    {
        Instance = this;
        // The career: each of the four scenes by day, then each by dusk.
        for (var i = 0; i < 8; i++)
        {
            mapList.Add(new Map { Id = i, sceneId = i % 4, weather = i / 4 });
        }
        currentMap = Temp;
    }
}
