// Stand-in for the game's item database.
using System.Collections.Generic;
using UnityEngine;

public class ObjectDB : MonoBehaviour
{
    public List<GameObject> m_items = [];

    // Woken by the engine; the plugin hooks it.
    private void Awake()
    {
    }

    public void CopyOtherDB(ObjectDB other)
    {
        m_items = other.m_items;
    }
}

public class ItemDrop : MonoBehaviour
{
    public ItemData m_itemData = new();
}

public class ItemData
{
    public SharedData m_shared = new();
}

public class SharedData
{
    public float m_food;
    public float m_foodBurnTime;
}
