// The start program: it does the host's part of the engine. It points the save folder at a folder,
// creates the object scene 0 holds first (AllItems, with a Cash and its Text), runs a few frames and
// prints what the game itself loaded.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static readonly string[] Categories = { "GPU", "RAM", "MOBO", "DATA", "PSU", "CPU", "Case", "Skin", "Bridge", "CPU cooler", "GPU cooler", "Case cooler", "Thermal" };

    public static void Main(string[] args)
    {
        Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
        SceneManager.SetActiveSceneIndex(0);

        GameObject manager = new GameObject("AllItems");
        manager.SetActive(false);
        manager.AddComponent<AllItems>();
        Text cashText = new GameObject("CashText").AddComponent<Text>();
        manager.AddComponent<Cash>().cashText = cashText;
        manager.SetActive(true);
        Host.RunFrames(3);

        AllItems game = AllItems.instance;
        Console.WriteLine("Save folder: " + Application.persistentDataPath);
        Console.WriteLine($"Date: {game.otherData.year:D4}-{game.otherData.month:D2}-{game.otherData.day:D2}");
        Console.WriteLine("Cash: " + cashText.text);
        Console.WriteLine("Bitcoins: " + game.Bitcoins);
        for (int i = 0; i < game.allItems.Count; i++)
            Console.WriteLine($"{Categories[i],-12} parts {game.allItems[i].Length,4}   in shop stock {game.ItemsInStock[i].Count,3}");
        Console.WriteLine("Save files: " + Directory.GetFiles(Application.persistentDataPath, "PCS1_*").Length);
        foreach (Exception e in Host.Errors) Console.WriteLine("Error: " + e.Message);
        PlayerPrefs.Save();
    }
}
