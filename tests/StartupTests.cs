using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartupTests : GameTest
{
    [Fact]
    public void FreshStartMakesANewGameAndTheNextStartReadsItBack()
    {
        AllItems game = Scene.StartGame();
        Assert.Equal((2009, 1, 1), (game.otherData.year, game.otherData.month, game.otherData.day));
        Assert.Equal("400$", game.GetComponent<Cash>().cashText.text);
        Assert.Equal(0, game.Bitcoins);
        Assert.Equal(13, game.allItems.Count);
        Assert.All(game.allItems, parts => Assert.Equal(Enumerable.Range(1, parts.Length), parts.Select(p => p.index)));
        Assert.True(game.ItemsInStock.Take(7).All(s => s.Count > 0));
        Assert.Contains(Directory.GetFiles(SaveDir), f => Path.GetFileName(f).StartsWith("PCS1_"));
        int[] stock = game.ItemsInStock.Select(s => s.Count).ToArray();
        int firstGpu = game.ItemsInStock[0][0].index;

        Host.Reset();
        AllItems.instance = null;
        AllItems again = Scene.StartGame();
        Assert.NotSame(game, again);
        Assert.Equal(stock, again.ItemsInStock.Select(s => s.Count).ToArray());
        Assert.Equal(firstGpu, again.ItemsInStock[0][0].index);
        Assert.Equal(400f, again.money);
        NoErrors();
    }
}
