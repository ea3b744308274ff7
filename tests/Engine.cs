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
        Application.persistentDataPath = SaveDir;
        AudioListener.pause = false;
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

    protected static void NoErrors() { Assert.Empty(Host.Errors); }

    public void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(SaveDir, true); } catch (IOException) { }
    }
}
