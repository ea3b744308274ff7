using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine and an empty save folder.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string SaveDir = Path.Combine(Path.GetTempPath(), "pcgame-tests", Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Host.Reset();
        AllItems.instance = null;
        Application.persistentDataPath = SaveDir;
        AudioListener.pause = false;
        UnityEngine.Advertisements.Advertisement.NextShowResult = null;
    }

    /// <summary>Makes a component on a new object; setup runs before Awake, as a scene's values do.</summary>
    protected static T Make<T>(string name = null, Action<T> setup = null) where T : Component
    {
        GameObject go = new GameObject(name ?? typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        setup?.Invoke(c);
        go.SetActive(true);
        return c;
    }

    /// <summary>A new object under parent (or a root) with the given components.</summary>
    public static GameObject Obj(string name, Transform parent = null, params Type[] types)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        foreach (Type t in types) go.AddComponent(t);
        return go;
    }

    /// <summary>A new object under parent (or a root) holding a T.</summary>
    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Obj(name, parent, typeof(T)).GetComponent<T>();
    }

    protected static void NoErrors() { Assert.Empty(Host.Errors); }

    public void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(SaveDir, true); } catch (IOException) { }
    }
}

/// <summary>What the scenes and prefabs of the game hold, made as the host would make them.</summary>
public static class Scene
{
    /// <summary>Scene 0's first object: AllItems with a Cash and its Text. Returns the started game.</summary>
    public static AllItems StartGame()
    {
        UnityEngine.SceneManagement.SceneManager.SetActiveSceneIndex(0);
        GameObject manager = new GameObject("AllItems");
        manager.SetActive(false);
        manager.AddComponent<AllItems>();
        manager.AddComponent<Cash>().cashText = new GameObject("CashText").AddComponent<UnityEngine.UI.Text>();
        manager.SetActive(true);
        return AllItems.instance;
    }

    /// <summary>The part prefabs (blank objects with their info components and a child Text; index 0 is a
    /// placeholder), filled from the catalogue by AllItems.TransferToItemPrefs. Returns the ItemPrefabs prefab.</summary>
    public static ItemPrefabs PartPrefabs()
    {
        AllItems game = AllItems.instance;
        GameObject holder = Host.Prefab(new GameObject("ItemPrefabs"));
        ItemPrefabs prefabs = holder.AddComponent<ItemPrefabs>();
        prefabs.GPUPrefabs = Make<GraphicsCardInfo>(game.allItems[0].Length);
        prefabs.RAMPrefabs = Make<RAMInfo>(game.allItems[1].Length);
        prefabs.MOBOPrefabs = Make<MotherboardInfo>(game.allItems[2].Length);
        prefabs.DATAPrefabs = Make<DATAInfo>(game.allItems[3].Length);
        prefabs.PSUPrefabs = Make<PSUInfo>(game.allItems[4].Length);
        prefabs.CPUPrefabs = Make<ProcessorInfo>(game.allItems[5].Length);
        prefabs.CasePrefabs = Make<Index>(game.allItems[6].Length);
        game.ItemPrefs = prefabs;
        game.TransferToItemPrefs();
        return prefabs;
    }

    static GameObject[] Make<TInfo>(int count) where TInfo : Component
    {
        GameObject[] list = new GameObject[count + 1];
        for (int i = 0; i <= count; i++)
        {
            GameObject part = Host.Prefab(new GameObject(typeof(TInfo).Name + i));
            part.AddComponent<UnityEngine.UI.Image>();
            part.AddComponent<TInfo>();
            if (typeof(TInfo) != typeof(PowerInfo) && typeof(TInfo) != typeof(PSUInfo)) part.AddComponent<PowerInfo>();
            part.AddComponent<Price>();
            part.AddComponent<ReleaseDate>();
            part.AddComponent<Shipping>();
            for (int c = 0; c < (typeof(TInfo) == typeof(Index) ? 3 : 1); c++)
            {
                GameObject child = new GameObject(c == 0 ? "Name" : "View" + c);
                child.transform.SetParent(part.transform, false);
                if (c == 0) child.AddComponent<UnityEngine.UI.Text>(); else child.AddComponent<UnityEngine.UI.Image>();
            }
            list[i] = part;
        }
        return list;
    }
}
