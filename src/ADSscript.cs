/*
 * Alternates two sliding advertisement banners, one for graphics cards and one for processors,
 * each filled from item prefabs released on or before the current in-game date. GPU() and CPU()
 * each park the other banner once it has finished leaving, search backwards day by day for the
 * latest release day of the brand whose turn it is, write up to three shortened names plus a
 * random slogan, wait four seconds and then clear their own move flag. FixedUpdate reads gp,
 * gpuMove and cpuMove to slide the banners, and starts the next coroutine when the active banner's
 * move flag drops, so the two coroutines hand off to each other indefinitely.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ADSscript : MonoBehaviour
{
    /// <summary>
    /// prefabs must carry an ItemPrefabs component; both coroutines read their prefab lists from
    /// it.
    /// </summary>
    public GameObject gpuAD, cpuAD, prefabs;
    /// <summary>
    /// Overwritten from ItemPrefabs at the start of every GPU() or CPU() run, so values set here
    /// are replaced.
    /// </summary>
    public GameObject[] gpuPrefabs, cpuPrefabs;
    public Sprite rmdgpu, rmdcpu, nvidia, kintelis, ai;
    /// <summary>
    /// Distance per second passed to MoveTowards after scaling by Time.deltaTime.
    /// </summary>
    public int speed;
    /// <summary>
    /// gp is true during the GPU phase. o turns true at the first handoff and from then on lets
    /// FixedUpdate push the inactive banner off to the left. rmd and kintel alternate which brand
    /// group each search accepts.
    /// </summary>
    private bool gpuMove, cpuMove, gp, o, rmd, kintel;
    public Font nvidiaFont, kintelFont, rmdGpuFont, rmdCpuFont, aiGPUfont;
    public GameObject PageContent;
    /// <summary>
    /// Mirrors whether the banners are enabled, so SetActive is only called when the state changes.
    /// </summary>
    public bool active = true;

    private void FixedUpdate()
    {
        // Banners move only while PageContent's local y is below 500; otherwise they are disabled
        // until it drops back.
        if (PageContent.transform.localPosition.y < 500)
        {
            if (active == false)
            {
                gpuAD.SetActive(true);
                cpuAD.SetActive(true);
                active = true;
            }
            if (gp)
            {
                if (gpuMove)
                {
                    gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
                }
                // Reached after GPU() clears gpuMove. StartCoroutine runs CPU() synchronously up
                // to its wait, which sets gp false and cpuMove true inside this same call. The !gp
                // checks below therefore also run in this step, and CPU() is not started again on
                // the next step.
                if (!gpuMove)
                {
                    gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed);
                    cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
                    o = true;
                    StartCoroutine(CPU());
                }
            }
            // During the CPU phase this keeps sliding the GPU banner to x -973, where CPU() and a
            // later GPU() run detect that it has left.
            if (!gp && o)
            {
                gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed);
            }
            if (!gp)
            {
                if (cpuMove)
                {
                    cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
                }
                if (!cpuMove)
                {
                    cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed);
                    gpuAD.transform.localPosition = Vector2.MoveTowards(gpuAD.transform.localPosition, new Vector2(958, -404), Time.deltaTime * speed);
                    o = true;
                    StartCoroutine(GPU());
                }
            }
            // Mirror of the check above: during the GPU phase it keeps sliding the CPU banner out
            // to x -973.
            if (gp && o)
            {
                cpuAD.transform.localPosition = Vector2.MoveTowards(cpuAD.transform.localPosition, new Vector2(-973, -404), Time.deltaTime * speed);
            }
        }
        else
        {
            if (active == true)
            {
                gpuAD.SetActive(false);
                cpuAD.SetActive(false);
                active = false;
            }
        }
    }

    /// <summary>
    /// GPU() runs first, and o stays false until the first handoff, so cpuAD is not moved before
    /// then.
    /// </summary>
    private void Start()
    {
        StartCoroutine(GPU());
    }

    IEnumerator GPU()
    {
        // MoveTowards lands exactly on its target, so x == -973 means cpuAD has finished leaving.
        // It is then emptied and parked at x 2850, ready to slide in with fresh text in the next
        // CPU phase.
        if (cpuAD.transform.localPosition.x == -973)
        {
            cpuAD.GetComponentInChildren<Text>().text = string.Empty;
            cpuAD.transform.localPosition = new Vector2(2850, -404);
        }
        // Both flags are set before the first yield, so the next FixedUpdate step already sees the
        // GPU phase.
        gp = true;
        gpuMove = true;
        // The search starts at the current in-game day and steps back one day per loop pass.
        int diena = AllItems.instance.otherData.day;
        int menuo = AllItems.instance.otherData.month;
        int metai = AllItems.instance.otherData.year;
        bool yra = false;
        bool yra2 = false;

        gpuPrefabs = prefabs.GetComponent<ItemPrefabs>().GPUPrefabs;

        // Lower bound for the search: below this year no prefab can match, so the loop ends even
        // if nothing is found.
        int maziausiMetai = MaziausiMetai(gpuPrefabs, metai);

        // Loops until some day yields a matching card; the search stops once it passes the
        // earliest release year in the list.
        while (yra2 == false && metai >= maziausiMetai)
        {
            // sk counts names accepted on the current day; at most three are written.
            int sk = 0;

            // Index 0 is skipped here, as it is in MaziausiMetai.
            for (int i = 1; i < gpuPrefabs.Length; i++)
            {
                if (gpuPrefabs[i].GetComponent<ReleaseDate>().year == metai && gpuPrefabs[i].GetComponent<ReleaseDate>().month == menuo && gpuPrefabs[i].GetComponent<ReleaseDate>().day == diena)
                {
                    string gpuName = gpuPrefabs[i].GetComponentInChildren<Text>().text;
                    if (sk < 3)
                    {
                        // With rmd false, RMD and AI names are accepted; with rmd true, only
                        // RVIDIA names. Each accepted name is appended with a newline, so several
                        // matches on one day stack as lines. Only CPU() empties this text.
                        if (gpuName.StartsWith("RMD") == true && rmd == false && gpuName.StartsWith("RMD") == true)
                        {
                            gpuAD.GetComponent<Image>().sprite = rmdgpu;
                            gpuAD.GetComponentInChildren<Text>().font = rmdGpuFont;

                            // Remove(0, 4) drops the first four characters: the three-letter
                            // prefix and the character after it.
                            string s = gpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 4);



                            gpuAD.GetComponentInChildren<Text>().text += s + "\n";
                            gpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-12, -36);
                            gpuAD.GetComponentInChildren<Text>().fontSize = 96;
                            gpuAD.GetComponentInChildren<Text>().color = Color.white;
                            
                            yra = true;
                            sk++;
                        }
                        // Shares the rmd == false turn with RMD. If both appear on the same day,
                        // the later prefab's sprite, font and layout win, because each assignment
                        // overwrites the previous one.
                        if (gpuName.StartsWith("AI") == true && rmd == false)
                        {
                            gpuAD.GetComponent<Image>().sprite = ai;
                            gpuAD.GetComponentInChildren<Text>().font = aiGPUfont;

                            string s = gpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 3);



                            gpuAD.GetComponentInChildren<Text>().text += s + "\n";
                            gpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-300, -107);
                            gpuAD.GetComponentInChildren<Text>().fontSize = 85;
                            gpuAD.GetComponentInChildren<Text>().color = new Color32(60, 60, 60, 255);
                            
                            yra = true;
                            sk++;
                        }
                        // This branch sets only the sprite and font. Placement, size and colour
                        // come from the LeForce block below when the shortened text starts with
                        // that word.
                        if (gpuName.StartsWith("RVIDIA") == true && rmd == true)
                        {
                            gpuAD.GetComponent<Image>().sprite = nvidia;
                            gpuAD.GetComponentInChildren<Text>().font = nvidiaFont;

                            string s = gpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 7);
                            gpuAD.GetComponentInChildren<Text>().text += s + "\n";
                            
                            yra = true;
                            sk++;
                        }
                    }
                }
            }
            // Tests the banner's first line. This runs on every loop pass, but a prefix only
            // appears once a name has been written, and the pass that writes a name also ends the
            // loop.
            if(gpuAD.GetComponentInChildren<Text>().text.StartsWith("LeForce"))
            {
                gpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-51, -170);
                gpuAD.GetComponentInChildren<Text>().fontSize = 75;
                gpuAD.GetComponentInChildren<Text>().color = new Color32(163, 255, 0, 255);
                // Random.Range with integer bounds excludes the maximum, so it picks one of the
                // three cases 0 to 2. The slogan follows the last name's newline.
                switch (Random.Range(0, 3))
                {
                    case 0:
                        gpuAD.GetComponentInChildren<Text>().text += "is available now!";
                        break;
                    case 1:
                        gpuAD.GetComponentInChildren<Text>().text += "see the future";
                        break;
                    case 2:
                        gpuAD.GetComponentInChildren<Text>().text += "Just feel it";
                        break;
                }
                
            }

            else if(gpuAD.GetComponentInChildren<Text>().text.StartsWith("Adeon"))
            {
                switch (Random.Range(0, 3))
                {
                    case 0:
                        gpuAD.GetComponentInChildren<Text>().text += "Join the red team";
                        break;
                    case 1:
                        gpuAD.GetComponentInChildren<Text>().text += "Master Quality";
                        break;
                    case 2:
                        gpuAD.GetComponentInChildren<Text>().text += "make a change";
                        break;
                }
              
            }

            // A hit ends the search and flips rmd, so the next GPU() run looks for the other brand
            // group.
            if (yra == true)
            {
                rmd = !rmd;
                yra2 = true;
            }

            // Steps back one day. For example, day 1 of month 3 in a year divisible by 4 becomes
            // day 0, then month 2, then day 29. Day 1 of month 1 becomes month 12, day 31 of the
            // previous year.
            diena--;
            if (diena == 0)
            {
                menuo--;
                if (menuo == 0)
                {
                    metai--;
                    menuo = 12;
                    diena = 31;
                }
                else
                {
                    if (menuo == 1 || menuo == 3 || menuo == 5 || menuo == 7 || menuo == 8 || menuo == 10 || menuo == 12)
                    {
                        diena = 31;
                    }
                    else if (menuo == 2)
                    {
                        if (metai % 4 == 0)
                        {
                            diena = 29;
                        }
                        else
                        {
                            diena = 28;
                        }
                    }
                    else if (menuo == 4 || menuo == 6 || menuo == 9 || menuo == 11)
                    {
                        diena = 30;
                    }
                }
            }
        }

        // Even with no hit, rmd is flipped, so the next run tries the other group instead of
        // repeating the same search.
        if (yra2 == false)
        {
            rmd = !rmd;
        }

        // The filled banner stays for four seconds before the handoff.
        yield return new WaitForSeconds(4f);

        // cpuAD is parked off to the right with empty text, which is where it slides in from.
        // Clearing gpuMove makes FixedUpdate slide gpuAD out and start CPU().
        cpuAD.transform.localPosition = new Vector2(2850, -404);
        cpuAD.GetComponentInChildren<Text>().text = string.Empty;
        gpuMove = false;
    }

    IEnumerator CPU()
    {
        // Same structure as GPU(), with the banners swapped: gpuAD is parked and emptied if it has
        // finished leaving to x -973.
        if (gpuAD.transform.localPosition.x == -973)
        {
            gpuAD.GetComponentInChildren<Text>().text = string.Empty;
            gpuAD.transform.localPosition = new Vector2(2850, -404);
        }
        // gp false and cpuMove true are set before the first yield, which is what ends the handoff
        // branch in FixedUpdate.
        gp = false;
        cpuMove = true;
        int diena = AllItems.instance.otherData.day;
        int menuo = AllItems.instance.otherData.month;
        int metai = AllItems.instance.otherData.year;
        bool yra = false;
        bool yra2 = false;

        cpuPrefabs = prefabs.GetComponent<ItemPrefabs>().CPUPrefabs;

        int maziausiMetai = MaziausiMetai(cpuPrefabs, metai);

        while (yra2 == false && metai >= maziausiMetai)
        {
            // As in GPU(), at most three names are written for one day.
            int sk = 0;

            for (int i = 1; i < cpuPrefabs.Length; i++)
            {
                if (cpuPrefabs[i].GetComponent<ReleaseDate>().year == metai && cpuPrefabs[i].GetComponent<ReleaseDate>().month == menuo && cpuPrefabs[i].GetComponent<ReleaseDate>().day == diena)
                {
                    string cpuName = cpuPrefabs[i].GetComponentInChildren<Text>().text;
                    if (sk < 3)
                    {
                        // kintel false accepts RMD names and kintel true accepts Kintel names.
                        // Because of the else-if, at most one branch runs per prefab.
                        if (cpuName.StartsWith("RMD") == true && kintel == false)
                        {
                            cpuAD.GetComponent<Image>().sprite = rmdcpu;
                            cpuAD.GetComponentInChildren<Text>().font = rmdCpuFont;

                            string s = cpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 4);



                            cpuAD.GetComponentInChildren<Text>().text += s + "\n";

                            yra = true;
                            sk++;
                        }
                        
                        else if (cpuName.StartsWith("Kintel") == true && kintel == true)
                        {
                            cpuAD.GetComponent<Image>().sprite = kintelis;
                            cpuAD.GetComponentInChildren<Text>().font = kintelFont;
                            // Remove(0, 7) drops the first seven characters.
                            string s = cpuPrefabs[i].GetComponentInChildren<Text>().text.Remove(0, 7);
                            cpuAD.GetComponentInChildren<Text>().text += s + "\n";
                            yra = true;
                            sk++;
                        }
                    }
                }
            }

            // Styling for the first group of prefixes. Rotate turns the text 6 degrees further
            // about z, relative to its current rotation.
            if (cpuAD.GetComponentInChildren<Text>().text.StartsWith("Leceron") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lentium") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lexon") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lore"))
            {
                cpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(493, -65);
                cpuAD.GetComponentInChildren<Text>().fontSize = 60;
                cpuAD.GetComponentInChildren<Text>().color = new Color32(32, 98, 167, 255);
                cpuAD.GetComponentInChildren<Text>().transform.Rotate(0,0,-6);
                switch (Random.Range(0, 3))
                {
                    case 0:
                        cpuAD.GetComponentInChildren<Text>().text += "Feel the Power";
                        break;
                    case 1:
                        cpuAD.GetComponentInChildren<Text>().text += "The fastest";
                        break;
                    case 2:
                        cpuAD.GetComponentInChildren<Text>().text += "Amazing experience";
                        break;
                }
               
            }
            else if (cpuAD.GetComponentInChildren<Text>().text.StartsWith("Henom") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Emprons") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Lyzen") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("LX") || cpuAD.GetComponentInChildren<Text>().text.StartsWith("Marathon"))
            {
                
                // Styling for the second group: a different position and size, and a 6-degree turn
                // in the opposite direction.
                cpuAD.GetComponentInChildren<Text>().transform.localPosition = new Vector2(-284, 64);
                cpuAD.GetComponentInChildren<Text>().fontSize = 72;
                cpuAD.GetComponentInChildren<Text>().color = new Color32(238, 238, 238, 255);
                cpuAD.GetComponentInChildren<Text>().transform.Rotate(0, 0, 6);
                switch (Random.Range(0, 3))
                {
                    case 0:
                        cpuAD.GetComponentInChildren<Text>().text += "The Number 1";
                        break;
                    case 1:
                        cpuAD.GetComponentInChildren<Text>().text += "Outstanding performance";
                        break;
                    case 2:
                        cpuAD.GetComponentInChildren<Text>().text += "Get now!!!";
                        break;
                }
                
            }

            // A hit ends the search and flips kintel, so the next CPU() run looks for the other
            // brand.
            if (yra == true)
            {
                kintel = !kintel;
                yra2 = true;
            }

            // Same day-by-day date step as in GPU().
            diena--;
            if (diena == 0)
            {
                menuo--;
                if (menuo == 0)
                {
                    metai--;
                    menuo = 12;
                    diena = 31;
                }
                else
                {
                    if (menuo == 1 || menuo == 3 || menuo == 5 || menuo == 7 || menuo == 8 || menuo == 10 || menuo == 12)
                    {
                        diena = 31;
                    }
                    else if (menuo == 2)
                    {
                        if (metai % 4 == 0)
                        {
                            diena = 29;
                        }
                        else
                        {
                            diena = 28;
                        }
                    }
                    else if (menuo == 4 || menuo == 6 || menuo == 9 || menuo == 11)
                    {
                        diena = 30;
                    }
                }
            }
        }

        // With no hit, kintel still flips, so the next run tries the other brand.
        if (yra2 == false)
        {
            kintel = !kintel;
        }

        yield return new WaitForSeconds(4f);

        // gpuAD is parked at x 2850 with empty text. Clearing cpuMove makes FixedUpdate slide
        // cpuAD out and start GPU() again.
        gpuAD.transform.localPosition = new Vector2(2850, -404);
        gpuAD.GetComponentInChildren<Text>().text = string.Empty;
        cpuMove = false;
    }

    /// <summary>
    /// The earliest release year among prefabs 1 and up, or metai if that is earlier.
    /// </summary>
    int MaziausiMetai(GameObject[] prefabs, int metai)
    {
        // For example, if metai is Y and the prefabs from index 1 have years Y-2 and Y+1, the
        // result is Y-2.
        for (int i = 1; i < prefabs.Length; i++)
        {
            metai = Mathf.Min(metai, prefabs[i].GetComponent<ReleaseDate>().year);
        }
        return metai;
    }
}
