/*
 * Shows and hides the GameObjects in Inventory according to UI toggles, in two pairs of filter
 * groups: graphics-card memory type against VRAM size, and motherboard CPU socket against DIMM
 * type. Each handler reads the toggle states and shows the items that match its own toggle,
 * narrowed by whichever toggles of the partner group are on. It also keeps a count of active
 * toggles per group in kiekGPURAM, kiekVRAM, kiekMoboSocketu or kiekDDR. A count of zero means
 * that group sets no filter: the first toggle of a group hides everything before showing its
 * matches, and turning off the last toggle of both groups shows everything again. When a group
 * loses its last toggle while the partner group is still counted, the handler hides everything,
 * zeroes the partner count and calls the partner handlers for the toggles still on, so they
 * rebuild the view without the removed criterion.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class spawnParts : MonoBehaviour {
    /// <summary>
    /// Handles the GDDR5X memory-type toggle. The adding part and the removing part below never
    /// both act in one call, because adding needs gddr5x on and removing needs it off.
    /// </summary>
    public void ifgddr5x(){
        // With no memory-type toggle counted the list is unfiltered, so everything is hidden first
        // and the matches shown below become the whole visible set. A later toggle in the same
        // group skips this step and only adds to that set.
        if(kiekGPURAM==0)
        {
            for(int i=0;i<x;i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // Memory type alone: no size toggle is on, so every GDDR5X card is shown whatever its
        // VRAM.
        if(gddr5x.isOn && !gb1.isOn && !gb2.isOn && !gb4.isOn && !gb6.isOn && !gb8.isOn)
        {
            for (int i=0; i<x; i++)
            {
                // Every item visited must carry a GraphicsCardInfo on itself or a child.
                // GetComponentInChildren returns null otherwise, and reading MemoryType from null
                // would throw.
                string memory = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if(memory=="GDDR5X"){
                    Inventory[i].SetActive(true);
                }
            }
            // The count rises on every call that reaches here with gddr5x on, so the handler
            // relies on being called once per change of the toggle.
            kiekGPURAM++;
        }
        else if (gb1.isOn || gb2.isOn || gb4.isOn || gb6.isOn || gb8.isOn)
        {
            // Size toggles are on, so a GDDR5X card is shown only if its VRAM also falls in a
            // selected band. With gddr5x off nothing is added here and the count stays where it
            // was.
            if (gddr5x.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string memory = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                    if (memory == "GDDR5X")
                    {
                        // The bands have exclusive bounds and gaps between them: gb1 is below
                        // 1555, gb2 is 1555 to 2555, gb4 is 3555 to 4555, gb6 is 5555 to 6555 and
                        // gb8 is 7555 to 8555. A card with VRAM exactly 1555 passes none of them.
                        if (gb1.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 1555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 1555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 2555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb4.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 3555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 4555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb6.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 5555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 6555)
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gb8.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM > 7555 && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM < 8555)
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekGPURAM++;
            }
        }
        
        // Other memory types are still counted, so only the GDDR5X cards are hidden and every card
        // shown for another type keeps its state.
        if(gddr5x.isOn==false&&kiekGPURAM>1)
        {
            for(int i=0; i<x; i++)
            {
                string memory = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType;
                if(memory=="GDDR5X"){
                    Inventory[i].SetActive(false);
                }
            }
           kiekGPURAM--;
        }
        else if(gddr5x.isOn==false&&kiekGPURAM>=1&&kiekVRAM>=1)
        {
            // GDDR5X was the last memory type while sizes are still counted. The size bands must
            // now show cards of every type, and cards of other types are currently hidden, so the
            // view is cleared and rebuilt from the size toggles alone.
            for(int i=0; i<x; i++)
            {
                Inventory[i].SetActive(false);
            }
            // kiekGPURAM drops for GDDR5X itself and kiekVRAM starts again from 0. Each ifVRAMn
            // called below adds one back to kiekVRAM for its own toggle that is still on, and
            // since GDDR5X is now off it no longer pairs with those sizes.
            kiekVRAM = 0;
            kiekGPURAM--;
            // Only sizes whose toggle is on are replayed, so none of these calls reaches its own
            // removal steps, and none of them calls back into this handler.
            if (gb1.isOn)
            {
                ifVRAM1();
            }
            if (gb2.isOn)
            {
                ifVRAM2();
            }
            if (gb4.isOn)
            {
                ifVRAM4();
            }
            if (gb6.isOn)
            {
                ifVRAM6();
            }
            if (gb8.isOn)
            {
                ifVRAM8();
            }
        }
        else if(gddr5x.isOn==false&&kiekGPURAM==1&&kiekVRAM==0)
        {
            // Neither group has a toggle left, so the filter is lifted, every item is shown and
            // kiekGPURAM returns to 0.
            for(int i=0;i<x;i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekGPURAM--;
        }
    }
    
    /// <summary>
    /// Handles the lowest size band the same way, with the groups swapped: its partner group is the
    /// five memory-type toggles, counted in kiekGPURAM.
    /// </summary>
    public void ifVRAM1(){
        if(kiekVRAM==0)
        {
            for(int i=0;i<x;i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        // No memory type is on, so the band alone decides: a card with VRAM 1024 is shown, and one
        // at 1555 or above is left as it is.
        if(gb1.isOn && !gddr2.isOn && !ddr3.isOn && !gddr3.isOn && !gddr5.isOn && !gddr5x.isOn)
        {
            for (int i=0; i<x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                if(vram<1555){
                    Inventory[i].SetActive(true);
                }
            }
            kiekVRAM++;
        }
        else if (gddr2.isOn || ddr3.isOn || gddr3.isOn || gddr5.isOn || gddr5x.isOn)
        {
            // A card below 1555 must also have a MemoryType equal to an active toggle's string.
            // The comparison is exact, so "GDDR5" never matches a "GDDR5X" card.
            if (gb1.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                    if (vram < 1555)
                    {
                        if (gddr2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR2")
                        {
                            Inventory[i].SetActive(true);
                        }   
                        if (ddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }  
                        if (gddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR3")
                        {
                            Inventory[i].SetActive(true);
                        } 
                        if (gddr5.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5")
                        {
                            Inventory[i].SetActive(true);
                        }                        
                        if (gddr5x.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5X")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                // Counted only when gb1 is on; when a memory type is on but gb1 is off, this whole
                // block does nothing.
                kiekVRAM++;
            }
        }
        
        // Other sizes remain counted, so only the cards below 1555 are hidden and cards of other
        // bands keep their state.
        if(gb1.isOn==false&&kiekVRAM>1)
        {
            for(int i=0; i<x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                if(vram<1555){
                    Inventory[i].SetActive(false);
                }
            }
           kiekVRAM--;
        }
        else if(gb1.isOn==false&&kiekVRAM>=1&&kiekGPURAM>=1)
        {
            // Only kiekVRAM of exactly 1 gets here, since the branch above took every larger
            // count. The view is cleared, kiekVRAM drops to 0 and kiekGPURAM is zeroed, so the
            // memory-type handlers for the toggles still on start counting again from 0.
            for(int i=0; i<x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekVRAM--;
            kiekGPURAM = 0;
            if (gddr2.isOn)
            {
                ifgddr2();
            }
            if (ddr3.isOn)
            {
                ifddr3();
            }
            if (gddr3.isOn)
            {
                ifgddr3();
            }
            if (gddr5.isOn)
            {
                ifgddr5();
            }
            if (gddr5x.isOn)
            {
                ifgddr5x();
            }
        }
        else if(gb1.isOn==false&&kiekVRAM==1&&kiekGPURAM==0)
        {
            // The last toggle of both groups is gone, so every item becomes visible again.
            for(int i=0;i<x;i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekVRAM--;
        }
    }

    /// <summary>
    /// Same flow for the second band, which holds VRAM strictly between 1555 and 2555.
    /// </summary>
    public void ifVRAM2()
    {
        if (kiekVRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (gb2.isOn && !gddr2.isOn && !ddr3.isOn && !gddr3.isOn && !gddr5.isOn && !gddr5x.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                // A card with VRAM 2048 is shown; cards at exactly 1555 or 2555 fall outside the
                // band.
                if (vram > 1555 && vram < 2555)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekVRAM++;
        }
        else if (gddr2.isOn || ddr3.isOn || gddr3.isOn || gddr5.isOn || gddr5x.isOn)
        {
            if (gb2.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                    // With a memory type on, a card needs both the band and a matching MemoryType,
                    // so a 2048 "DDR3" card stays hidden unless ddr3 is on.
                    if (vram > 1555 && vram < 2555)
                    {
                        if (gddr2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5x.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5X")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekVRAM++;
            }
        }

        // With gb2 and gb4 both on, kiekVRAM is 2; turning gb2 off hides only the 1555 to 2555
        // cards and leaves kiekVRAM at 1, so gb4's cards stay shown.
        if (gb2.isOn == false && kiekVRAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                if (vram > 1555 && vram < 2555)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekVRAM--;
        }
        else if (gb2.isOn == false && kiekVRAM >= 1 && kiekGPURAM >= 1)
        {
            // Clearing the whole view is needed here, because the memory types must now show their
            // cards of every size, not just of the band being removed.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekVRAM--;
            // Zeroing comes before the calls. ifgddr5x, for one, hides everything when it finds
            // kiekGPURAM at 0 and then shows its own cards, so the first replayed handler starts
            // from an empty view.
            kiekGPURAM = 0;
            if (gddr2.isOn)
            {
                ifgddr2();
            }
            if (ddr3.isOn)
            {
                ifddr3();
            }
            if (gddr3.isOn)
            {
                ifgddr3();
            }
            if (gddr5.isOn)
            {
                ifgddr5();
            }
            if (gddr5x.isOn)
            {
                ifgddr5x();
            }
        }
        else if (gb2.isOn == false && kiekVRAM == 1 && kiekGPURAM == 0)
        {
            // Reached only with kiekVRAM at 1 and no memory type counted; after the decrement both
            // counts are 0 and nothing is filtered.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekVRAM--;
        }
    }

    /// <summary>
    /// Handles the band strictly between 3555 and 4555, so a card of 4096 is shown, while one of
    /// 3000 falls between bands and no size toggle ever shows it.
    /// </summary>
    public void ifVRAM4()
    {
        if (kiekVRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (gb4.isOn && !gddr2.isOn && !ddr3.isOn && !gddr3.isOn && !gddr5.isOn && !gddr5x.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                // Size alone: every card in the band is shown regardless of its memory type.
                if (vram > 3555 && vram < 4555)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekVRAM++;
        }
        else if (gddr2.isOn || ddr3.isOn || gddr3.isOn || gddr5.isOn || gddr5x.isOn)
        {
            // If gb4 is off while a memory type is on, this does nothing, and the removal steps
            // below decide the outcome.
            if (gb4.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                    if (vram > 3555 && vram < 4555)
                    {
                        if (gddr2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5x.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5X")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekVRAM++;
            }
        }

        // Another size is still counted, so only the 3555 to 4555 cards are hidden.
        if (gb4.isOn == false && kiekVRAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                if (vram > 3555 && vram < 4555)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekVRAM--;
        }
        else if (gb4.isOn == false && kiekVRAM >= 1 && kiekGPURAM >= 1)
        {
            // gb4 was the only size left while memory types remain, so the view is cleared and
            // rebuilt from the memory-type toggles that are on.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekVRAM--;
            // With kiekGPURAM at 0, the replayed handlers add their counts back one toggle at a
            // time instead of adding onto the old total.
            kiekGPURAM = 0;
            if (gddr2.isOn)
            {
                ifgddr2();
            }
            if (ddr3.isOn)
            {
                ifddr3();
            }
            if (gddr3.isOn)
            {
                ifgddr3();
            }
            if (gddr5.isOn)
            {
                ifgddr5();
            }
            if (gddr5x.isOn)
            {
                ifgddr5x();
            }
        }
        else if (gb4.isOn == false && kiekVRAM == 1 && kiekGPURAM == 0)
        {
            // Only kiekVRAM at 1 with kiekGPURAM at 0 leads here, so the whole inventory is shown
            // once more.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekVRAM--;
        }
    }

    /// <summary>
    /// Handles the band strictly between 5555 and 6555, so a card with VRAM 6144 passes and one at
    /// 6555 does not.
    /// </summary>
    public void ifVRAM6()
    {
        if (kiekVRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (gb6.isOn && !gddr2.isOn && !ddr3.isOn && !gddr3.isOn && !gddr5.isOn && !gddr5x.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                // The bounds are exclusive, so a value on either edge belongs to no band.
                if (vram > 5555 && vram < 6555)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekVRAM++;
        }
        else if (gddr2.isOn || ddr3.isOn || gddr3.isOn || gddr5.isOn || gddr5x.isOn)
        {
            // gb6 must be on as well; an active memory type with gb6 off adds nothing and leaves
            // kiekVRAM unchanged.
            if (gb6.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                    if (vram > 5555 && vram < 6555)
                    {
                        if (gddr2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5x.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5X")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekVRAM++;
            }
        }

        // A different size is still counted, so only this band's cards are hidden, which leaves
        // the rest of the visible set untouched.
        if (gb6.isOn == false && kiekVRAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                if (vram > 5555 && vram < 6555)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekVRAM--;
        }
        else if (gb6.isOn == false && kiekVRAM >= 1 && kiekGPURAM >= 1)
        {
            // Sizes are down to this last one while memory types remain, so the same clear, zero
            // and replay sequence as in the other size handlers runs here.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekVRAM--;
            kiekGPURAM = 0;
            if (gddr2.isOn)
            {
                ifgddr2();
            }
            if (ddr3.isOn)
            {
                ifddr3();
            }
            if (gddr3.isOn)
            {
                ifgddr3();
            }
            if (gddr5.isOn)
            {
                ifgddr5();
            }
            if (gddr5x.isOn)
            {
                ifgddr5x();
            }
        }
        else if (gb6.isOn == false && kiekVRAM == 1 && kiekGPURAM == 0)
        {
            // No toggle remains in either group, so every item is shown and kiekVRAM drops back to
            // 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekVRAM--;
        }
    }

    /// <summary>
    /// Handles the highest band, strictly between 7555 and 8555; a card of 8192 passes it.
    /// </summary>
    public void ifVRAM8()
    {
        if (kiekVRAM == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (gb8.isOn && !gddr2.isOn && !ddr3.isOn && !gddr3.isOn && !gddr5.isOn && !gddr5x.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                // Cards above 8555 are never shown by any size toggle, since no band reaches that
                // far.
                if (vram > 7555 && vram < 8555)
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekVRAM++;
        }
        else if (gddr2.isOn || ddr3.isOn || gddr3.isOn || gddr5.isOn || gddr5x.isOn)
        {
            // With memory types on, the card must match both this band and an active type's
            // MemoryType string.
            if (gb8.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                    if (vram > 7555 && vram < 8555)
                    {
                        if (gddr2.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (ddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr3.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (gddr5x.isOn && Inventory[i].GetComponentInChildren<GraphicsCardInfo>().MemoryType == "GDDR5X")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekVRAM++;
            }
        }

        // With gb8 and gb1 on, turning gb8 off hides only cards between 7555 and 8555 and keeps
        // gb1's cards below 1555 visible.
        if (gb8.isOn == false && kiekVRAM > 1)
        {
            for (int i = 0; i < x; i++)
            {
                int vram = Inventory[i].GetComponentInChildren<GraphicsCardInfo>().VRAM;
                if (vram > 7555 && vram < 8555)
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekVRAM--;
        }
        else if (gb8.isOn == false && kiekVRAM >= 1 && kiekGPURAM >= 1)
        {
            // The whole view is hidden because each replayed memory-type handler shows its cards
            // again without a size limit.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekVRAM--;
            // Each memory-type call is guarded by its own toggle, so a type that is off stays out
            // of the rebuilt view.
            kiekGPURAM = 0;
            if (gddr2.isOn)
            {
                ifgddr2();
            }
            if (ddr3.isOn)
            {
                ifddr3();
            }
            if (gddr3.isOn)
            {
                ifgddr3();
            }
            if (gddr5.isOn)
            {
                ifgddr5();
            }
            if (gddr5x.isOn)
            {
                ifgddr5x();
            }
        }
        else if (gb8.isOn == false && kiekVRAM == 1 && kiekGPURAM == 0)
        {
            // Both counts end at 0 here, which is the state where the next toggle of either group
            // hides everything first.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekVRAM--;
        }
    }

    /// <summary>
    /// Applies the same count-and-rebuild scheme to motherboards. Socket toggles are counted in
    /// kiekMoboSocketu, the DDR2m, DDR3m and DDR4m toggles are counted in kiekDDR, and items are
    /// read through MotherboardInfo.
    /// </summary>
    public void iff1155(){
        // With no socket counted, nothing is filtered yet, so the list is hidden before LGA1155
        // boards are shown.
        if(kiekMoboSocketu==0)
        {
            for(int i=0;i<x;i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if(LGA1155m.isOn && !DDR2m.isOn && !DDR3m.isOn && !DDR4m.isOn)
        {
            for (int i=0; i<x; i++)
            {
                // Every item visited must carry a MotherboardInfo, or reading CPUSocket from the
                // null result would throw. The socket must equal "LGA1155" exactly, in a
                // case-sensitive comparison.
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if(socket=="LGA1155"){
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn || DDR3m.isOn || DDR4m.isOn)
        {
            // With a DIMM type on, a board needs both the socket and a DIMMType equal to an active
            // toggle's string, so an LGA1155 board with "DDR3" shows only while DDR3m is on.
            if (LGA1155m.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (socket == "LGA1155")
                    {
                        if (DDR2m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }   
                        if (DDR3m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }   
                        if (DDR4m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }
        
        // Another socket is still counted, so only LGA1155 boards are hidden.
        if(LGA1155m.isOn==false&&kiekMoboSocketu>1)
        {
            for(int i=0; i<x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if(socket=="LGA1155"){
                    Inventory[i].SetActive(false);
                }
            }
           kiekMoboSocketu--;
        }
        else if(LGA1155m.isOn==false&&kiekMoboSocketu>=1&&kiekDDR>=1)
        {
            // LGA1155 was the only socket while DIMM types stay counted, so the view is cleared,
            // kiekDDR is set to 0 and the handlers for the DIMM toggles still on are called to
            // rebuild it.
            for(int i=0; i<x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            // The DIMM calls are guarded by their toggles, so only the types still selected are
            // rebuilt.
            if (DDR2m.isOn)
            {
                ifDDR2();
            }
            if (DDR3m.isOn)
            {
                ifDDR3();
            }
            if (DDR4m.isOn)
            {
                ifDDR4();
            }
        }
        else if(LGA1155m.isOn==false&&kiekMoboSocketu==1&&kiekDDR==0)
        {
            // No socket and no DIMM type remain, so every board is shown again.
            for(int i=0;i<x;i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Same scheme for boards whose CPUSocket is "LGA1356".
    /// </summary>
    public void iff1356()
    {
        if (kiekMoboSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (LGA1356m.isOn && !DDR2m.isOn && !DDR3m.isOn && !DDR4m.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // A board with any other socket string is left in whatever state it already had.
                if (socket == "LGA1356")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn || DDR3m.isOn || DDR4m.isOn)
        {
            if (LGA1356m.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (socket == "LGA1356")
                    {
                        if (DDR2m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // With another socket still counted, only LGA1356 boards are hidden, and boards of the
        // remaining sockets keep their visibility.
        if (LGA1356m.isOn == false && kiekMoboSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (socket == "LGA1356")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA1356m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // kiekMoboSocketu was exactly 1 here, so after the decrement no socket filter remains
            // and the DIMM handlers rebuild the view from their toggles alone.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn)
            {
                ifDDR2();
            }
            if (DDR3m.isOn)
            {
                ifDDR3();
            }
            if (DDR4m.isOn)
            {
                ifDDR4();
            }
        }
        else if (LGA1356m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // Reached only when LGA1356 was the single toggle of both motherboard groups;
            // everything is shown and the count returns to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Same scheme for boards whose CPUSocket is "LGA2066".
    /// </summary>
    public void iffLGA2066()
    {
        if (kiekMoboSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (LGA2066m.isOn && !DDR2m.isOn && !DDR3m.isOn && !DDR4m.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // An "LGA2066" board is shown here regardless of its DIMMType, because no DIMM
                // toggle is on.
                if (socket == "LGA2066")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn || DDR3m.isOn || DDR4m.isOn)
        {
            if (LGA2066m.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (socket == "LGA2066")
                    {
                        if (DDR2m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // With LGA2066 and TR4 both on, kiekMoboSocketu is 2, so turning LGA2066 off hides its
        // boards, drops the count to 1 and leaves the TR4 boards shown.
        if (LGA2066m.isOn == false && kiekMoboSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (socket == "LGA2066")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA2066m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // Hiding only LGA2066 boards would leave boards of other sockets hidden even though
            // they match the remaining DIMM filter, so the whole view is cleared and rebuilt.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn)
            {
                ifDDR2();
            }
            if (DDR3m.isOn)
            {
                ifDDR3();
            }
            if (DDR4m.isOn)
            {
                ifDDR4();
            }
        }
        else if (LGA2066m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // With both motherboard counts ending at 0, the next socket or DIMM toggle starts
            // again from a hidden list.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }

    /// <summary>
    /// Same scheme for boards whose CPUSocket is "TR4".
    /// </summary>
    public void iffTR4()
    {
        if (kiekMoboSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (TR4m.isOn && !DDR2m.isOn && !DDR3m.isOn && !DDR4m.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // The match is on the whole string, so "TR4" must appear exactly as written, with
                // no extra characters.
                if (socket == "TR4")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn || DDR3m.isOn || DDR4m.isOn)
        {
            if (TR4m.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (socket == "TR4")
                    {
                        if (DDR2m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Boards are hidden only when their socket is "TR4"; every other board keeps its state.
        if (TR4m.isOn == false && kiekMoboSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (socket == "TR4")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (TR4m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // kiekDDR is zeroed before the DIMM handlers run, so their counting restarts from 0
            // for the toggles still on.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn)
            {
                ifDDR2();
            }
            if (DDR3m.isOn)
            {
                ifDDR3();
            }
            if (DDR4m.isOn)
            {
                ifDDR4();
            }
        }
        else if (TR4m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // TR4 was the last active toggle of both groups, so all items become visible.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }
    
    /// <summary>
    /// Same scheme for boards whose CPUSocket is "LGA1366".
    /// </summary>
    public void iff1366()
    {
        if (kiekMoboSocketu == 0)
        {
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
        }
        if (LGA1366m.isOn && !DDR2m.isOn && !DDR3m.isOn && !DDR4m.isOn)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                // Only the socket is checked because no DIMM toggle is on; the count then records
                // one more active socket.
                if (socket == "LGA1366")
                {
                    Inventory[i].SetActive(true);
                }
            }
            kiekMoboSocketu++;
        }
        else if (DDR2m.isOn || DDR3m.isOn || DDR4m.isOn)
        {
            if (LGA1366m.isOn)
            {
                for (int i = 0; i < x; i++)
                {
                    string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                    if (socket == "LGA1366")
                    {
                        if (DDR2m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR2")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR3m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR3")
                        {
                            Inventory[i].SetActive(true);
                        }
                        if (DDR4m.isOn && Inventory[i].GetComponentInChildren<MotherboardInfo>().DIMMType == "DDR4")
                        {
                            Inventory[i].SetActive(true);
                        }
                    }
                }
                kiekMoboSocketu++;
            }
        }

        // Another socket stays counted, so removing LGA1366 only hides its own boards.
        if (LGA1366m.isOn == false && kiekMoboSocketu > 1)
        {
            for (int i = 0; i < x; i++)
            {
                string socket = Inventory[i].GetComponentInChildren<MotherboardInfo>().CPUSocket;
                if (socket == "LGA1366")
                {
                    Inventory[i].SetActive(false);
                }
            }
            kiekMoboSocketu--;
        }
        else if (LGA1366m.isOn == false && kiekMoboSocketu >= 1 && kiekDDR >= 1)
        {
            // The last socket is gone while DIMM types remain, so the view is cleared and rebuilt
            // from the DIMM toggles that are still on.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(false);
            }
            kiekMoboSocketu--;
            kiekDDR = 0;
            if (DDR2m.isOn)
            {
                ifDDR2();
            }
            if (DDR3m.isOn)
            {
                ifDDR3();
            }
            if (DDR4m.isOn)
            {
                ifDDR4();
            }
        }
        else if (LGA1366m.isOn == false && kiekMoboSocketu == 1 && kiekDDR == 0)
        {
            // No filter remains in either group, so the whole inventory is shown and
            // kiekMoboSocketu returns to 0.
            for (int i = 0; i < x; i++)
            {
                Inventory[i].SetActive(true);
            }
            kiekMoboSocketu--;
        }
    }
}
