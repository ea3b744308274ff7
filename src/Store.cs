/*
 * Drives the parts store menu. Opening a category slides its list panel forward, and while a
 * tutorial runs it replaces the tutorial title and text with advice for that part. Index remembers
 * the last category opened. StoreQuit uses it to slide that list and the part info panel back and
 * then advance or minimise the tutorial. IfDown uses it to retract every forward list except the
 * current one. All panel motion goes through MoveTowards components, whose moveforward flag tells
 * which panels are out.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
	public MoveTowards PartInfoAnim;
	/// <summary>
	/// One animator per category, indexed by the value given to PressedOnItemStore; entry 0 is
	/// never moved back by StoreQuit or IfDown.
	/// </summary>
	public MoveTowards[] StoreListAnim;
    /// <summary>
    /// Last category opened, shared by StoreQuit and IfDown; starts at 0.
    /// </summary>
    private int Index;
    public GameObject ItemPrefs;
    public TutorialManager tutorial;

    /// <summary>
    /// index must be within StoreListAnim; index 0 moves its list but has no tutorial text.
    /// </summary>
    public void PressedOnItemStore(int index)
    {
        Index = index;
		StoreListAnim[index].MoveForward();
        // A tutStage of -1 is treated as no tutorial running, so the text is left alone.
        if (tutorial.tutStage != -1)
        {
            // Only indices 1 to 12 set text; cases 2, 3 and 6 change the text without calling
            // RefreshStage, so the stage does not advance for RAM, motherboard or processor.
            switch (index)
            {
                case 1:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "Graphics Card";
                    tutorial.txt_Text.text = "GPU is very important for performance. Don't worry about compatibility.";
                    break;
                case 2:
                    tutorial.txt_Title.text = "RAM";
                    tutorial.txt_Text.text = "It is very important for your performance. Make sure that your motherboard supports your RAM DIMM type";
                    break;
                case 3:
                    tutorial.txt_Title.text = "Motherboard";
                    tutorial.txt_Text.text = "It doesn't affect your performance much but it affects your overclocking and the type of parts you will be able to insert.";
                    break;
                case 4:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "Data storage";
                    tutorial.txt_Text.text = "DATA storage isn't very important for your performance (except SSD vs HDD). You can save some money here by buying cheap components.";
                    break;
                case 5:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "Power supply";
                    tutorial.txt_Text.text = "PSUs are important because with insufficient power your PC won't work. Though you don't need much power when you are starting out";
                    break;
                case 6:
                    tutorial.txt_Title.text = "Processor";
                    tutorial.txt_Text.text = "CPUs are very important for your performance. Make sure that your Motherboard has the required CPU socket.";
                    break;
                case 7:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "PC Case";
                    tutorial.txt_Text.text = "Cases aren't very important when you are starting out so you can get the cheaper one.";
                    break;
                case 8:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "SLI/Crossfire bridge";
                    tutorial.txt_Text.text = "You would need that if you would want to put several GPUs in your PC but you won't need it now.";
                    break;
                case 9:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "CPU Cooler";
                    tutorial.txt_Text.text = "When you are starting out CPU cooler isn't very important so you can save money here. But for serious overclocking better cooling is required";
                    break;
                case 10:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "GPU Cooler";
                    tutorial.txt_Text.text = "You won't need it now. It is only meants for high-end rigs and for serious overclocking";
                    break;
                case 11:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "Case Cooler";
                    tutorial.txt_Text.text = "You won't need it now. It is only meant for high-end rigs and for serious overclocking";
                    break;
                case 12:
                    tutorial.RefreshStage();
                    tutorial.txt_Title.text = "Thermal paste";
                    tutorial.txt_Text.text = "Just get the cheaper one in the beginning because it doesn't affect your performance much.";
                    break;
            }
        }
    }

    public void StoreQuit()
    {
        // The list for category 0 is left where it is.
        if(Index != 0)
		StoreListAnim[Index].MoveBackward();

		PartInfoAnim.MoveBackward();
        // With a tutorial running, leaving a category other than 0 advances the stage, while
        // leaving index 0 minimises the tutorial instead.
        if (tutorial.tutStage != -1 && Index != 0)
            tutorial.RefreshStage();
        else if (tutorial.tutStage != -1)
        {
            tutorial.Minimise();
        }
    }

    public void IfDown()
    {
        // The part info panel goes back only if it is currently forward.
        if(PartInfoAnim.moveforward)
        PartInfoAnim.MoveBackward();
		// Starting at 1 skips entry 0, and the current Index stays open; with Index 3, lists 1, 2
		// and 4 onward go back if forward.
		for (int a = 1; a < StoreListAnim.Length; a++)
        {
			if(StoreListAnim[a].moveforward)
			if(a!=Index)
			StoreListAnim[a].MoveBackward();
        }
    }
}
