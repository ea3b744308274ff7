/*
 * A cart or shop row component that forwards clicks to the shared BuyManager instance and shows
 * its bound Item's name and price. BuyManager sets item and index and calls Refresh. RemovePart
 * passes index back so the matching cart entry is removed.
 */
using UnityEngine;
using UnityEngine.UI;


public class ebuy : MonoBehaviour
{
    
    private static int kiek = 0;

    public Item item;
    public int index;

    public Text nameTxt;
    public Text costTxt;
    

    public TutorialManager tutorial;

    public void ChoosePart(GameObject Part)
    {
        BuyManager.instance.AddToCart(Part);
    }

    public void Locked()
    {

    }


    public void RemovePart()
    {
        BuyManager.instance.RemoveFromCart(index);
    }

    public void BuyCartItems()
    {
        BuyManager.instance.BuyChartItems();
        if (tutorial.tutStage == 14 && BuyManager.instance.CartItemList.Count == 0)
        {
            tutorial.NextStage();
        }
    }
    public void Refresh()
    {

        if (item != null)
        {
            nameTxt.text = item.name;
            costTxt.text = item.currentPrice + " $";
        }
    }
}
