/*
 * Runs the overclocking screen for GPU (type 0), RAM (type 1) and CPU (type 5) parts. Overclock
 * must run first. It rolls a hidden clock ceiling for the part if none is stored. For CPUs it also
 * works out a heat growth factor from the cooler and airflow. It then sets the slider range, the
 * bars and the baseline in fields that every later handler reads. Slider or text edits store OC,
 * the offset from the catalogue value, and CountOverclockChance predicts power and temperature
 * from it. ConfirmOverclock tests the clock, power and heat limits in that order. Success writes
 * the new stats and costs one integrity, failure costs two, and an animated indicator then shows
 * how close the attempt came.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OverclockManager : MonoBehaviour
{
    /// <summary>
    /// Temperature growth per unit of CPU offset, as a percentage. Overclock's CPU branch
    /// recomputes it and CountOverclockChance reads it.
    /// </summary>
    double increaseBy = 15;
    public Inventory InventoryScript;
    public Text OCPartNametxt;
    public Text OCInfotxt;
    public Text PowerText;
    public Text TempText;
    public InputField OCAmmount;
    /// <summary>
    /// Catalogue base value in slider units: GPU clock, RAM frequency, or CPU GHz times 1000. OC
    /// and afterOC are measured against it.
    /// </summary>
    private int infoBeforeOC;
    private int maxTemp;
    public Slider OCSlider;
    public Slider TempBar;
    public Slider PowerBar;
    public SpecsManager PartSpecsScript;
    public GameObject[] Integrity;
    public Color GreenColor, RedColor, BarGoodColor, BarBadColor;
    int SelectedSlot;
    /// <summary>
    /// OC is the chosen value minus infoBeforeOC. Power is the part's power when the screen opened.
    /// power and temp are the latest predictions, which are written onto the part on success.
    /// </summary>
    int OC, chance, Power, power, temp;
    public Text OCTDPtxt;
    public GameObject WonOverclock;
    public GameObject LostOverclock;
    public xyScaleAnim MoveScript;
    /// <summary>
    /// PartReference is the catalogue entry with stock stats. part is the live instance that gets
    /// edited and loses integrity.
    /// </summary>
    Item PartReference;
    Item part;
    public Slider OCPartIndicator;
    public Animator PartAnim;
    public Animator AuraAnim;
    public Animator SuccessText;
    public Animator UnsuccessText;
    public GameObject OCAnimWindow;
    public bool OCFinished;
    public InfoTextAnim IntegrityWindow;
    public Text IntegrityText;
    /// <summary>
    /// Set once the part has been removed, so Back opens the PC info instead of the specs of a part
    /// that no longer exists.
    /// </summary>
    bool partLost;
    public void Overclock(Item Part)
    {
        switch (Part.type)
        {
            case 0:
                GPU GPUToEdit = (GPU)Part;
                // A zero ceiling means none has been rolled yet. Once set, it stays with the part,
                // so reopening the screen does not reroll it. For a GPU the ceiling falls 100 to
                // 300 above its current clock.
                if (GPUToEdit.MaxClockSpeed == 0)
                {
                    GPUToEdit.MaxClockSpeed = UnityEngine.Random.Range(GPUToEdit.ClockSpeed + 100, GPUToEdit.ClockSpeed + 300);
                }
                break;
            case 1:
                RAM RAMToEdit = (RAM)Part;
                if (RAMToEdit.MaxFrequency == 0)
                {
                    RAMToEdit.MaxFrequency = UnityEngine.Random.Range(RAMToEdit.Frequency + 200, RAMToEdit.Frequency + 500);
                }
                break;
            case 5:
                CPU CPUToEdit = (CPU)Part;
                // Slot 19 holds the processor cooler; without one, increaseBy stays 15.
                increaseBy = 15;
                if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 19))
                {
                    COOLER theCPUCOOLER = (COOLER)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][19];
                    // A stronger cooler lowers the factor. For example, TempReduce 0.1 gives (100
                    // − 40) × 20 / 100 = 12, while TempReduce 0.25 gives 0.
                    increaseBy = ((100 - (theCPUCOOLER.TempReduce * 100)*4) * 20) / 100;
                    if (AllItems.instance.debug)
                    {
                        Debug.Log("increaseBy1 " + increaseBy);
                    }
                }
                // Airflow from the case (slot 6) and coolers in slots 21 to 23 is summed and
                // capped at 1. It is then divided by 3.33, so it can cut increaseBy by at most
                // about 30%. For example, airflow 0.5 becomes 0.15, and 12 becomes 10.2.
                double airFlow = 0;
                if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 6))
                {
                    airFlow += ((PCCASE)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][6]).airFlow;
                }
				if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 21))
				{
					airFlow += ((COOLER)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][21]).airFlow;
				}
				if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 22))
				{	
					airFlow += ((COOLER)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][22]).airFlow;
				}
				if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 23))
				{
					airFlow += ((COOLER)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][23]).airFlow;
				}	
                if(airFlow > 1)
                {
                    airFlow = 1;
                }
                airFlow/= 3.33;
                increaseBy = increaseBy * (1-airFlow);
                if(AllItems.instance.debug)
                {
                    Debug.Log("airflow " + (1 - airFlow));
                }
                if (AllItems.instance.debug)
                {
                    Debug.Log("increaseBy2 " + increaseBy);
                }
                // The ceiling range grows with release price. A price of 100 or less matches no
                // branch, so the ceiling stays zero.
                if (CPUToEdit.MaxClockSpeed == 0)
                {
                    if (CPUToEdit.releasePrice > 1200)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.6f, (float)CPUToEdit.ClockSpeed + 1.3f);
                    }
                    else if (CPUToEdit.releasePrice > 1000)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.5f, (float)CPUToEdit.ClockSpeed + 1f);
                    }
                    else if (CPUToEdit.releasePrice > 700)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.35f, (float)CPUToEdit.ClockSpeed + 0.85f);
                    }
                    else if (CPUToEdit.releasePrice > 500)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.3f, (float)CPUToEdit.ClockSpeed + 0.75f);
                    }
                    else if (CPUToEdit.releasePrice > 300)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.2f, (float)CPUToEdit.ClockSpeed + 0.6f);
                    }
                    else if (CPUToEdit.releasePrice > 200)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.2f, (float)CPUToEdit.ClockSpeed + 0.5f);
                    }
                    else if (CPUToEdit.releasePrice > 100)
                    {
                        CPUToEdit.MaxClockSpeed = UnityEngine.Random.Range((float)CPUToEdit.ClockSpeed + 0.2f, (float)CPUToEdit.ClockSpeed + 0.3f);
                    }
                }
                break;
        }
        // The slot is captured here so PartFried later removes the part from the slot that was
        // open when the screen started.
        SelectedSlot = InventoryScript.selectedSlot;
        part = Part;
        // The catalogue lists are read at index − 1 here and in every later lookup.
        PartReference = AllItems.instance.allItems[part.type][part.index - 1];
        // Hides every integrity icon, then shows the first Part.integrity of them.
        foreach (GameObject integrity in Integrity)
        {
            integrity.SetActive(false);
        }
        for (int i = 0; i < Part.integrity; i++)
        {
            Integrity[i].SetActive(true);
        }
        MoveScript.GoForward();
        OCPartNametxt.text = Part.name;
        switch (Part.type)
        {
            case 0:
                GPU GPUToEdit = (GPU)Part;
                OCInfotxt.text = "Clock Speed: ";
                // The baseline comes from the catalogue, not the current value, so OC stays an
                // offset from stock even on a part that was overclocked before.
                infoBeforeOC = ((GPU)PartReference).ClockSpeed;
                GPU GPUReference = (GPU)AllItems.instance.allItems[GPUToEdit.type][GPUToEdit.index - 1];
                Power = GPUToEdit.power;
                // Enhanced parts get a window shifted upward: stock +100 to +500, instead of −100
                // to +300.
                if (part.Enhanced)
                {
                    OCSlider.maxValue = GPUReference.ClockSpeed + 500;
                    OCSlider.minValue = GPUReference.ClockSpeed + 100;

                }
                else
                {
                    OCSlider.maxValue = GPUReference.ClockSpeed + 300;
                    OCSlider.minValue = GPUReference.ClockSpeed - 100;
                }
                OCAmmount.text = GPUToEdit.ClockSpeed.ToString();
                OCSlider.value = GPUToEdit.ClockSpeed;
                break;
            case 1:
                RAM RAMToEdit = (RAM)Part;
                OCInfotxt.text = "Frequency: ";
                infoBeforeOC = ((RAM)PartReference).Frequency;
                RAM RAMReference = (RAM)AllItems.instance.allItems[RAMToEdit.type][RAMToEdit.index - 1];
                Power = RAMToEdit.power;
                if (part.Enhanced)
                {
                    OCSlider.maxValue = RAMReference.Frequency + 700;
                    OCSlider.minValue = RAMReference.Frequency + 200;

                }
                else
                {
                    OCSlider.maxValue = RAMReference.Frequency + 400;
                    OCSlider.minValue = RAMReference.Frequency - 100;
                }
                OCAmmount.text = RAMToEdit.Frequency.ToString();
                OCSlider.value = RAMToEdit.Frequency;
                break;
            case 5:
                CPU CPUToEdit = (CPU)Part;
                OCInfotxt.text = "Clock Speed: ";
                // CPU clocks are kept in GHz but handled here as integers times 1000. For a 3.6
                // GHz stock part, the enhanced range is 3600 to 5150 and the normal range is 3350
                // to 4900.
                infoBeforeOC = (int)(((CPU)PartReference).ClockSpeed * 1000);
                CPU CPUReference = (CPU)AllItems.instance.allItems[CPUToEdit.type][CPUToEdit.index - 1];
                Power = CPUToEdit.power;
                if (part.Enhanced)
                {
                    OCSlider.maxValue = (int)(CPUReference.ClockSpeed * 1000 + 1550);
                    OCSlider.minValue = (int)(CPUReference.ClockSpeed * 1000);

                }
                else
                {
                    OCSlider.maxValue  = (int)(CPUReference.ClockSpeed * 1000 + 1300);
                    OCSlider.minValue  = (int)(CPUReference.ClockSpeed * 1000 - 250);
                }
                OCAmmount.text = (CPUToEdit.ClockSpeed * 1000).ToString();
                OCSlider.value = (int)(CPUToEdit.ClockSpeed * 1000);
                break;
        }
        // The bar's maximum is the PSU (slot 4) output minus the build's total power, capped at
        // 300. For example, a 650 PSU in a 500 build gives 150.
        PSU psuPart = (PSU)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][4];
        PowerBar.maxValue = psuPart.power - AllItems.instance.otherData.buildPower[InventoryScript.selectedPC];
        if(PowerBar.maxValue > 300)
        {
            PowerBar.maxValue = 300;
        }
        TempBar.maxValue = 120;
        // The temperature bar spans from 20 below stock temperature up to 120.
        TempBar.minValue = PartReference.temp - 20;
        CountOverclockChance();
    }
    /// <summary>
    /// Predicts power and temperature with integer arithmetic, where each quantity grows roughly
    /// with the square of its raised value. Example for a non-enhanced GPU with stock power 200,
    /// stock temp 70 and OC 100: power = 217 × 217 / 200 = 235, and temp = 70 + 20 × 90 / 70 = 95.
    /// Both results are then shown on the bars.
    /// </summary>
    public void CountOverclockChance()
    {
        OCFinished = false;
        power = Power;
        switch (part.type)
        {
            case 0:
                GPU GPUReference = (GPU)part;
                // Enhanced parts subtract 200 (GPU), 300 (RAM) or 250 (CPU) from the offset first.
                // Up to that offset, power and heat stay at or below stock.
                if ((GPUReference.Enhanced))
                {
                    power = ((PartReference.power + (((OC - 200) * 17) / 100)) * (PartReference.power + (((OC - 200) * 17) / 100))) / PartReference.power;
                    temp = PartReference.temp + (((OC - 200) * 20) / 100) * (PartReference.temp + (((OC - 200) * 20) / 100)) / PartReference.temp;
                }
                else
                {
                    power = ((PartReference.power + ((OC * 17) / 100)) * (PartReference.power + ((OC * 17) / 100))) / PartReference.power;
                    temp = PartReference.temp + ((OC * 20) / 100) * (PartReference.temp + ((OC * 20) / 100)) / PartReference.temp;
                }
                if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 20))
                {
                    COOLER theGPUCOOLER = (COOLER)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][20];
                    // The GPU cooler in slot 20 scales temp by 1 − TempReduce, with a floor of 30.
                    // A temp already under 30 instead drops by 10%. For example, 95 with
                    // TempReduce 0.4 gives 57.
                    int newTemp = (int)(temp * (1 - theGPUCOOLER.TempReduce));
                    if(newTemp < 30)
                    {
                        if(temp < 30)
                        {
                            newTemp = (int)(temp * 0.9f);
                        }
                        else
                        {
                            newTemp = 30;
                        }
                    }
                    temp = newTemp;
                }
                break;
            case 1:
                RAM RAMReference = (RAM)part;
                if ((RAMReference.Enhanced))
                {
                    // RAM power uses a float factor of 1.7% of the offset and is truncated to an
                    // int. Its heat rises by 10% of the offset.
                    power = (int)(((PartReference.power + (((OC - 300) * 1.7f) / 100)) * (PartReference.power + (((OC - 300) * 1.7f) / 100))) / PartReference.power);
                    temp = PartReference.temp + (((OC - 300) * 10) / 100) * (PartReference.temp + (((OC - 300) * 10) / 100)) / PartReference.temp;
                }
                else
                {
                    power = (int)(((PartReference.power + ((OC * 1.7f) / 100)) * (PartReference.power + ((OC * 1.7f) / 100))) / PartReference.power);
                    temp = PartReference.temp + ((OC * 10) / 100) * (PartReference.temp + ((OC * 10) / 100)) / PartReference.temp;
                }
                break;
            case 5:
                CPU CPUReference = (CPU)part;
                if ((CPUReference.Enhanced))
                {
                    power = (PartReference.power + (((OC - 250) * 15) / 100)) * (PartReference.power + (((OC - 250) * 15) / 100)) / PartReference.power;
                    // increaseBy carries the cooler and airflow factor from Overclock into the CPU
                    // heat curve. The double result is truncated.
                    temp = (int)((PartReference.temp + (((OC - 250) * increaseBy) / 100) * (PartReference.temp + (((OC - 250) * increaseBy) / 100)) / PartReference.temp));


                }
                else
                {
                    power = (PartReference.power + ((OC * 15) / 100)) * (PartReference.power + ((OC * 15) / 100)) / PartReference.power;
                    temp = (int)((PartReference.temp + ((OC * increaseBy) / 100) * (PartReference.temp + ((OC * increaseBy) / 100)) / PartReference.temp));
                }
                // With no CPU cooler in slot 19, the predicted temperature is tripled.
                if(!AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 19))
                {
                    temp = (int)(temp * 3f);
                }
                else
                {
                    COOLER theCPUCOOLER = (COOLER)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][19];
                    // The cooler scales temp by 1 − TempReduce with a floor of 40. A value already
                    // under 40 instead drops by 15%. The paste step repeats the same rule. If slot
                    // 24 is empty, only the cooler result is kept.
                    int newTemp = (int)(temp * (1 - theCPUCOOLER.TempReduce));
                    if (newTemp < 40)
                    {
                        if (temp < 40)
                        {
                            newTemp = (int)(temp * 0.85f);
                        }
                        else
                        {
                            newTemp = 40;
                        }
                    }
                    if (AllItems.instance.PartInSlotNotNull(InventoryScript.selectedPC, 24))
                    {
                        THERMAL thermal = (THERMAL)AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][24];
                         // The thermal paste in slot 24 is applied to the cooled temperature.
                         temp = newTemp;
                         newTemp = (int)(temp * (1 - thermal.TempReduce));
                        if (newTemp < 40)
                        {
                            if (temp < 40)
                            {
                                newTemp = (int)(temp * 0.85f);
                            }
                            else
                            {
                                newTemp = 40;
                            }
                        }
                    }
                    temp = newTemp;

                }
                break;

        }
        PowerText.text = power + " W";
        PowerBar.value = power;
        // Bar colour blends from good to bad by how full the bar is. The temperature fraction is
        // also divided by 1.4, so a full temperature bar goes only about 71% of the way to
        // BarBadColor.
        PowerBar.transform.GetChild(1).GetChild(0).GetComponent<Image>().color = Color.Lerp(BarGoodColor, BarBadColor, PowerBar.value / PowerBar.maxValue);
        TempText.text = temp + " C";
        TempBar.value = temp;
        TempBar.transform.GetChild(1).GetChild(0).GetComponent<Image>().color = Color.Lerp(BarGoodColor, BarBadColor, TempBar.value / TempBar.maxValue/1.4f);
    }
    /// <summary>
    /// Leaves the screen. It reopens the slot's specs, or the PC info button if the part was lost.
    /// It clears partLost for the next session.
    /// </summary>
    public void Back()
    {
        MoveScript.GoBack();
        if(!partLost)
        {
            PartSpecsScript.PartSpecs(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot], true, false, true);
        }
        else
        {
            PartSpecsScript.PCInfoButton.onClick.Invoke();
        }
        partLost = false;
    }
    /// <summary>
    /// Tests three limits in order: the rolled clock ceiling, PSU headroom, then the part's
    /// maxTemp. On a failure, the percentage passed to the animation shows how close the attempt
    /// came. For example, a ceiling of 1750 against afterOC 2000 gives 87.
    /// </summary>
    public void ConfirmOverclock()
    {
        IntegrityWindow.GoBack();
        double maxPartOCLimit = 0;
        int afterOC = OC + infoBeforeOC;
        switch (part.type)
        {
            case 0:
                maxPartOCLimit = ((GPU)part).MaxClockSpeed;
                break;
            case 1:
                maxPartOCLimit = ((RAM)part).MaxFrequency;
                break;
            case 5:
                // CPU ceilings are stored in GHz and scaled to the same units as afterOC.
                maxPartOCLimit = ((CPU)part).MaxClockSpeed*1000;
                break;
        }
        // If the slot has no item, or one with index −1, the screen just closes.
        if(InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item != null && InventoryScript.PCSlots[InventoryScript.selectedPC][InventoryScript.selectedSlot].transform.GetChild(0).GetComponent<ItemFrame>().item.index != -1)
        {
            if (AllItems.instance.debug)
            {
                Debug.Log("maxPartOCLimit " + maxPartOCLimit + "(" + afterOC + ")");
            }
            if (afterOC <= maxPartOCLimit)
            {
                // Headroom is the PSU output minus the rest of the build, which is why the part's
                // own original Power is added back. The test passes only when power × 1.3 <
                // headroom. For example, a 650 PSU, a 500 build and a 150 part give headroom 300;
                // a power of 235 fails, since 235 ≥ 229.5, and the animation gets 97.
                int maxPartTDPLimit = AllItems.instance.ItemsInSlots[InventoryScript.selectedPC][4].power - (AllItems.instance.otherData.buildPower[InventoryScript.selectedPC] - Power);
                if (AllItems.instance.debug)
                {
                    Debug.Log("maxPartTDPLimit" + (maxPartTDPLimit - (power * 0.3f)));
                }
                if (power < (maxPartTDPLimit - (power * 0.3f)))
                {
                    if (AllItems.instance.debug)
                    {
                        Debug.Log("maxPartTempLimit" + part.maxTemp + "(" + temp + ")");
                    }
                    if (temp <= part.maxTemp)
                    {
                        OverclockSuccessful();
                    }
                    else
                    {
                        // The animation shows maxTemp as a percentage of the predicted
                        // temperature.
                        OverclockVisualisation((part.maxTemp * 100) / temp);
                        OverclockUnsuccssesful();
                    }
                }
                else
                {
                    OverclockVisualisation((int)(((maxPartTDPLimit - (power * 0.3f)) * 100) / power));
                    OverclockUnsuccssesful();
                }
            }
            else
            {
                if (AllItems.instance.debug)
                {
                    Debug.Log(maxPartOCLimit + "*" + 100 + "/" + afterOC + " = " + (maxPartOCLimit * 100 / afterOC));
                }
                OverclockVisualisation((int)(maxPartOCLimit * 100 / afterOC));
                OverclockUnsuccssesful();
            }
        }
        else
        {
            Back();
        }
    }
    /// <summary>
    /// Resets the result overlays, puts the part's sprite on the indicator, and starts the fill
    /// coroutine with the percentage turned into a fraction.
    /// </summary>
    void OverclockVisualisation(int procentage)
    {
        AuraAnim.gameObject.SetActive(false);
        SuccessText.gameObject.SetActive(false);
        UnsuccessText.gameObject.SetActive(false);
        if (AllItems.instance.debug)
        {
            Debug.Log("VISUALIZEEEE: " + procentage);
        }
        OCAnimWindow.SetActive(true);
        OCPartIndicator.gameObject.SetActive(true);
        OCPartIndicator.transform.GetChild(0).GetComponent<Image>().sprite = part.sprite;
        OCPartIndicator.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = part.sprite;
        StartCoroutine(PartOCIndicatorLoadUpdate((procentage / 100.0)));
    }
    /// <summary>
    /// Fills the indicator up to the fraction, capped at 1. t advances by deltaTime / 7 per frame
    /// and is eased by SmoothStart4, so a full fill takes about seven seconds. The loop ends early
    /// once the eased value reaches the target. Only a fraction of exactly 1 shows the success
    /// overlay, and the integrity labels match the costs already applied.
    /// </summary>
    IEnumerator PartOCIndicatorLoadUpdate(double procentage)
    {
        if (AllItems.instance.debug)
        {
            Debug.Log("final procentage: " + procentage);
        }
        if (procentage > 1)
        {
            procentage = 1;
        }
        float t = 0;
        t = 0;
        while (t < procentage)
        {
            OCPartIndicator.value = SmoothStart4(t);
            if (OCPartIndicator.value >= procentage)
            {
                t = (float)procentage;
            }
            yield return null;
            t += Time.deltaTime / 7;
        }
        OCPartIndicator.value = (float)procentage;
        if(procentage == 1)
        {
            AuraAnim.gameObject.SetActive(true);
            SuccessText.gameObject.SetActive(true);
            Invoke("IntegrityWindowGoForward", 1.5f);
            IntegrityText.text = "- 1";
        }
        else
        {
            UnsuccessText.gameObject.SetActive(true);
            Invoke("IntegrityWindowGoForward", 1.5f);
            IntegrityText.text = "- 2";
        }
        // The integrity check runs only after the animation. At zero or below, integrity is
        // clamped to 0 and the part is removed from its slot.
        if(part.integrity < 1)
        {
            part.integrity = 0;
            PartFried();
            partLost = true;
        }
        // CloseOCAnim does nothing until this is set, so the window cannot close while the
        // indicator is still filling.
        OCFinished = true;
    }
    void IntegrityWindowGoForward()
    {
        IntegrityWindow.gameObject.SetActive(true);
        IntegrityWindow.GoForward();
    }
    public void CloseOCAnim()
    {
        if(OCFinished)
        {
            OCAnimWindow.SetActive(false);
            AuraAnim.gameObject.SetActive(false);
            SuccessText.gameObject.SetActive(false);
            IntegrityWindow.gameObject.SetActive(false);
            IntegrityWindow.GoBack();
            Back();
        }
        
    }
    /// <summary>
    /// Eases with 6t⁵ − 15t⁴ + 10t³: 0 maps to 0, 0.5 to 0.5 and 1 to 1, with zero slope at both
    /// ends.
    /// </summary>
    float SmoothStart4(float t)
    {
        return t * t * t * (t * (6f * t - 15f) + 10f);
    }
    /// <summary>
    /// Returns 1 − (1 − t)⁴. For example, 0.5 gives 0.9375.
    /// </summary>
    float SmoothStop4(float t)
    {
        return 1 - (1 - t) * (1 - t) * (1 - t) * (1 - t);
    }
    void OverclockUnsuccssesful()
    {
        if(AllItems.instance.debug)
        {
            Debug.Log("UNSUCCSESSFUL");
        }
        // A failed attempt costs two integrity and saves at once, before the animation runs.
        part.integrity -= 2;
        AllItems.instance.SaveItemSlots();
    }
    void OverclockSuccessful()
    {
        int afterOC = OC + infoBeforeOC;
        if (AllItems.instance.debug)
        {
            Debug.Log("SUCCSESSFUL");
        }
        switch (part.type)
        {
            case 0:
                GPU GPUReference = (GPU)part;
                GPUReference.ClockSpeed = afterOC;
                GPUReference.power = power;
                GPUReference.temp = temp;
                break;
            case 1:
                RAM RAMReference = (RAM)part;
                RAMReference.Frequency = afterOC;
                RAMReference.power = power;
                RAMReference.temp = temp;
                break;
            case 5:
                CPU CPUReference = (CPU)part;
                // afterOC is turned back into GHz. For example, 4100 becomes 4.1.
                CPUReference.ClockSpeed = (double)afterOC / 1000;
                // Calls the part temperature refresh once for each degree above 40. For example,
                // temp 65 makes 25 calls, and 40 or less makes none.
                for (int i = 40; i < temp; i++)
                {
                    InventoryScript.RefreshTemperatureOfPart(InventoryScript.selectedPC, 5);
                }
                CPUReference.power = power;
                CPUReference.temp = temp;
                break;
        }
        // Success costs one integrity and saves. It then runs the full-fill animation and
        // refreshes the PC temperature, sync and mining state with the new stats.
        part.integrity -= 1;
        AllItems.instance.SaveItemSlots();
        OverclockVisualisation(100);
        InventoryScript.RefreshTemperatureOfPC(InventoryScript.selectedPC);
		InventoryScript.SyncPC(InventoryScript.selectedPC);
        InventoryScript.BitcoinScript.RecheckIfFullBitcoin();
    }
    void PartFried()
    {
        // Uses the slot captured in Overclock, not the current selection.
        InventoryScript.DeletePartFromSlot(SelectedSlot);
    }
    public void OnOverclockValueWritten()
    {
        // Text that is not an integer is ignored, and the previous OC is kept.
        if (!int.TryParse(OCAmmount.text, out OC))
        {
            return;
        }
        // OC comes from the typed number, not from the slider's value. The number is turned into
        // an offset only after it has been mirrored to the slider.
        OCSlider.value = OC;
        OC -= infoBeforeOC;
        CountOverclockChance();
    }
    public void OnOverclockValueSlided()
    {
        // The slider holds an absolute value. OC becomes its offset, and the text box mirrors the
        // absolute value.
        OC = (int)(OCSlider.value - infoBeforeOC);
        OCAmmount.text = OCSlider.value.ToString();
        CountOverclockChance();
    }
}
