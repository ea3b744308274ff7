/*
 * Drives the benchmark event scene through its public methods and checks texts, scores, prizes and
 * saved values. The constructor starts a game with a fixed random seed. Each test then fills PC
 * slots through Put, TopPC or CheapPC, and Sync writes the build totals the benchmark reads. Open
 * stores the event id in PlayerPrefs, wires the Benchmark, its two mini-games and the PC view, and
 * runs one frame. Tests then step through welcome, boost, part info, mini-game and run in the
 * order the scene expects. Restart reloads the game to check what the run saved.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>Scene 2, the benchmark event: Benchmark, its mini-games, MovingBench, AdManager and the PC view.</summary>
public class BenchmarkTests : GameTest
{
    // Catalogue indices (released by the start date 2009-01-01).
    const int GTX1680 = 33, HD880X2 = 35, I7_965 = 43, X58 = 17, DDR3_1600 = 10, RAPTOR = 11, PSU1000 = 9, CASE1 = 1;
    /// <summary>
    /// Like the constants above, these are 1-based catalogue positions, because Put subtracts one
    /// before indexing allItems.
    /// </summary>
    const int LGA775_CPU = 1, LGA775_BOARD = 2, DDR2_800 = 1, PSU250 = 1;

    /// <summary>
    /// Holds the started game; the twin-scoring test replaces it with each Restart, so helpers
    /// always write into the current instance.
    /// </summary>
    AllItems game;
    /// <summary>
    /// The Benchmark from the latest Open; each test sets it before calling the scene's methods.
    /// </summary>
    Benchmark bench;
    /// <summary>
    /// Set by Open through MakeView and shared by all three of the benchmark's PC view fields, so
    /// tests read one view whichever PC is chosen.
    /// </summary>
    RepresentPC view;
    /// <summary>
    /// Set by Open; pcCheck is the PC-check window root, which the rival-inspection test walks by
    /// child index.
    /// </summary>
    GameObject miniGame, miniGame2, pcCheck;
    /// <summary>
    /// Fifteen separate sprites, so a test can tell by reference which logo an event picked; event
    /// 1 shows logos[1].
    /// </summary>
    readonly Sprite[] logos = Enumerable.Range(0, 15).Select(i => new Sprite { name = "logo" + i }).ToArray();

    /// <summary>
    /// Makes n Text objects named name0, name1 and so on, under parent when one is given.
    /// </summary>
    static Text[] Texts(string name, int n, Transform parent = null) { return Enumerable.Range(0, n).Select(i => Add<Text>(name + i, parent)).ToArray(); }
    /// <summary>
    /// Points the animation's container at its own RectTransform so the window has something to
    /// move.
    /// </summary>
    static InfoTextAnim Anim(string name) { InfoTextAnim a = Add<InfoTextAnim>(name); a.container = (RectTransform)a.transform; return a; }
    /// <summary>
    /// Each object carries an Image, so code that calls GetComponent&lt;Image&gt;() on a part,
    /// boost picture or cell finds one.
    /// </summary>
    static GameObject[] Objects(string name, int n, Transform parent = null) { return Enumerable.Range(0, n).Select(i => Add<Image>(name + i, parent).gameObject).ToArray(); }

    /// <summary>A copy of a catalogue part, as the store hands it over, put into a PC slot.</summary>
    Item Put(int pc, int slot, int type, int index)
    {
        // Put copies the catalogue entry, so changes to the slotted part leave the catalogue
        // untouched; index - 1 turns the 1-based position into an array index.
        Item part = Object.Instantiate(game.allItems[type][index - 1]);
        // The bought price is the figure Sync sums into the build budget.
        part.boughtPrice = part.releasePrice;
        game.ItemsInSlots[pc][slot] = part;
        return part;
    }

    /// <summary>The build room's totals (Inventory.SyncPC): the parts' price and the draw of all but the PSU.</summary>
    void Sync(int pc)
    {
        // Each part is paired with its slot index before filtering, so the PSU rule below still
        // knows slot numbers. Empty slots and parts of type -1 are skipped.
        var parts = game.ItemsInSlots[pc].Select((p, slot) => (p, slot)).Where(x => x.p != null && x.p.type != -1).ToList();
        // The sum is truncated to int, so bought prices of 59.6 and 40.6 give a budget of 100, not
        // 100.2.
        game.otherData.buildBudget[pc] = (int)parts.Sum(x => x.p.boughtPrice);
        // Slot 4 holds the PSU, so a PSU's own power never adds to the draw, though its price does
        // count toward the budget.
        game.otherData.buildPower[pc] = parts.Where(x => x.slot != 4).Sum(x => x.p.power);
    }

    /// <summary>
    /// Fills slots 0 to 6 with a top build. The optional second GPU goes into extra slot 25, which
    /// adds 3352 to the run's score in the event-104 tests.
    /// </summary>
    void TopPC(int pc, bool secondGpu = false)
    {
        Put(pc, 0, 0, GTX1680); Put(pc, 1, 1, DDR3_1600); Put(pc, 2, 2, X58); Put(pc, 3, 3, RAPTOR);
        Put(pc, 4, 4, PSU1000); Put(pc, 5, 5, I7_965); Put(pc, 6, 6, CASE1);
        if (secondGpu) Put(pc, 25, 0, HD880X2);
        Sync(pc);
    }

    /// <summary>
    /// Fills the same seven slots with the cheapest parts. The resulting totals stay within event
    /// 3's budget and under the 250 W PSU, since PC 0 qualifies on opening.
    /// </summary>
    void CheapPC(int pc)
    {
        Put(pc, 0, 0, 3); Put(pc, 1, 1, DDR2_800); Put(pc, 2, 2, LGA775_BOARD); Put(pc, 3, 3, 1);
        Put(pc, 4, 4, PSU250); Put(pc, 5, 5, LGA775_CPU); Put(pc, 6, 6, CASE1);
        Sync(pc);
    }

    /// <summary>The benchmark PC view (RepresentPC), laid out as AddedPartToPC/RemovedPartFromPC read it (view 0).</summary>
    RepresentPC MakeView()
    {
        // All view objects hang under one root, so the view's pictures sit side by side as
        // siblings.
        Transform root = new GameObject("PCView").transform;
        // There are 28 part pictures, one per slot index, so PCOneParts[4] is the PSU picture and
        // PCOneParts[0] the first GPU.
        GameObject[] parts = Objects("Part", 28, root);
        // The case picture (slot 6) gets front and panel images; each can switch itself off
        // through DeactivateSelf.
        AsignGameObjects front = parts[6].AddComponent<AsignGameObjects>();
        front.Obj_1 = Add<Image>("Front", root).gameObject; front.Obj_1.AddComponent<DeactivateSelf>();
        front.Obj_2 = Add<Image>("Panel", root).gameObject; front.Obj_2.AddComponent<DeactivateSelf>();
        // Builds a group under the root with a given number of Image children.
        GameObject Group(string name, int children) { GameObject g = new GameObject(name); g.transform.SetParent(root, false); Objects(name, children, g.transform); return g; }
        GameObject holder = new GameObject("RepresentPC");
        // The holder stays inactive while its fields are filled, because Unity delays Awake and
        // OnEnable of components added to an inactive object until it is switched on.
        holder.SetActive(false);
        RepresentPC r = holder.AddComponent<RepresentPC>();
        r.PCOneParts = parts;
        r.InsertedCPUs1 = Objects("InsertedCPU", 2, root);
        r.InsertedSocket = new[] { Add<Image>("Socket", root).gameObject };
        // There is one drive-bay group per catalogue case, each with six bays. A PC in case 4 uses
        // group 3, as the empty-first-PC test checks.
        r.CaseDataSlots1 = Enumerable.Range(0, game.allItems[6].Length).Select(i => Group("CaseDrives" + i, 6)).ToArray();
        // Only view 0 is wired here, so each slot-group array has a single entry.
        r.DIMMSlotGroup = new[] { Group("DIMMs", 2) };
        r.PCIESlotGroup = new[] { Group("PCIe", 3) };
        r.CPUSlotGroup = new[] { Group("CPUSlots", 2) };
        r.EmptyCase = new Sprite { name = "emptyCase" };
        // Activating now runs the view's startup with every field in place.
        holder.SetActive(true);
        return r;
    }

    /// <summary>Scene 2 as Benchmark's own code reads it; the event comes from {save}dayEvent.</summary>
    Benchmark Open(int eventId, int dropdownValue = 0)
    {
        // This is written before the Benchmark exists, so its startup reads this event id. The key
        // is the save name followed by dayEvent.
        PlayerPrefs.SetInt(game.currentSaveName + "dayEvent", eventId);
        ItemPrefabs prefabs = Scene.PartPrefabs();
        // Tags every prefab in a list with its part type name.
        void Tag(GameObject[] list, string tag) { foreach (GameObject p in list) p.tag = tag; }
        Tag(prefabs.GPUPrefabs, "GPU"); Tag(prefabs.RAMPrefabs, "RAM"); Tag(prefabs.CPUPrefabs, "CPU");
        Tag(prefabs.DATAPrefabs, "DATA"); Tag(prefabs.MOBOPrefabs, "Mobo"); Tag(prefabs.PSUPrefabs, "PSU");
        view = MakeView();

        // Three filler children come first under the shared parent, so the benchmark's own
        // background objects sit at child indices 3 to 5.
        Transform backgrounds = new GameObject("Backgrounds").transform;
        Objects("Filler", 3, backgrounds);
        Dropdown dropdown = Add<Dropdown>("PCChooseDropdown");
        dropdown.captionText = Add<Text>("Caption", dropdown.transform);
        // Choosing the dropdown value before the first frame decides which PC the welcome window
        // judges on opening.
        dropdown.value = dropdownValue;
        // Each mover group has two objects with an Image and a kinematic Rigidbody2D. The run test
        // asserts that the run turns kinematics off.
        MovingBench[] Movers(string name) => Enumerable.Range(0, 2).Select(i =>
        {
            MovingBench m = Add<MovingBench>(name + i);
            m.gameObject.AddComponent<Image>();
            m.rb = m.gameObject.AddComponent<Rigidbody2D>();
            m.rb.isKinematic = true;
            m.Blue = new Color(0, 0, 1, 1); m.Red = Color.red;
            return m;
        }).ToArray();
        // Each slider carries a Text child, which the run test reads after SkipVisualiseBench.
        Slider[] sliders = Enumerable.Range(0, 6).Select(i => { Slider s = Add<Slider>("Slider" + i); Add<Text>("Label", s.transform); return s; }).ToArray();
        // Each leaderboard bar has four Text cells: cell 1 shows the prize, cell 2 the name and
        // cell 3 the score.
        GameObject[] bars = Enumerable.Range(0, 6).Select(i => { GameObject b = Add<Image>("Bar" + i).gameObject; Texts("Cell", 4, b.transform); return b; }).ToArray();

        // In the check window, child 0 is the title and child 1 holds budget and score texts.
        // Child 2 is Scroll, then Viewport, then Content, holding the part rows.
        pcCheck = new GameObject("PCCheckWindow");
        Add<Text>("Title", pcCheck.transform);
        Texts("Stat", 2, Add<Image>("Stats", pcCheck.transform).transform);
        Transform list = Add<Image>("Content", Add<Image>("Viewport", Add<Image>("Scroll", pcCheck.transform).transform).transform).transform;
        // There are eleven rows. In each, children 0 to 2 are cells, child 3 holds two value
        // texts, child 4 is a cell, and child 5 is an icon with a sprite and a name.
        for (int row = 0; row < 11; row++)
        {
            Transform r = Add<Image>("Row" + row, list).transform;
            Objects("Cell", 3, r);
            Texts("Value", 2, Add<Image>("Values", r).transform);
            Add<Image>("Cell4", r);
            Transform icon = Add<Image>("Icon", r).transform;
            Add<Image>("Sprite", icon); Add<Text>("Name", icon);
        }

        Benchmark b = Make<Benchmark>("Benchmark", x =>
        {
            x.ItemPrefs = prefabs.gameObject;
            x.BenchLogotemp = logos;
            x.PCChooseDropdown = dropdown;
            x.LogoPlace = Add<Image>("Logo"); x.LogoPlace2 = Add<Image>("Logo2");
            x.WelcomeWindowAnim = Anim("Welcome"); x.BoostWindowAnim = Anim("Boost"); x.PartInfoAnim = Anim("PartInfo");
            x.RewardWindowAnim = Anim("Reward"); x.PCCheckWindowAnim = Anim("PCCheck");
            x.WelcomeTitle = Add<Text>("Title"); x.InfoText = Add<Text>("Info"); x.BudgetLimit = Add<Text>("BudgetLimit");
            x.HighscoreTxt = Add<Text>("Highscore"); x.BenchTypetxt = Add<Text>("BenchType");
            x.PrizeBoardText = Texts("Prize", 5); x.PrizeBoardBitcoinText = Texts("PrizeB", 5);
            x.Backgrounds = Objects("Background", 3, backgrounds);
            // Every background starts hidden, so the welcome test can see that the event switched
            // its own background on.
            foreach (GameObject g in x.Backgrounds) g.SetActive(false);
            x.CONTINUE = Add<Button>("CONTINUE"); x.YouQualify = Add<Text>("YouQualify"); x.YourBudget = Add<Text>("YourBudget");
            x.Red = Color.red; x.Green = Color.green;
            // All three PC views point at one object, so whichever view the benchmark updates is
            // the one tests read.
            x.PCrepr = x.PCrepr2 = x.PCrepr3 = view;
            x.PlaceToSpawnParts = new GameObject("PlaceToSpawnParts");
            x.BoostImg = Objects("BoostImg", 3);
            x.PartInfoNametxt = Texts("Name", 5); x.PartInfoValuetxt = Texts("Value", 5); x.BoostText = Texts("Boost", 5);
            x.PartInfoPartFrame = Add<Image>("Frame").gameObject; x.PartInfoTitle = Add<Text>("PartTitle");
            x.BACKButton = Add<Button>("BACK").gameObject; x.PartInfCONTINUE = Add<Button>("PartContinue").gameObject;
            x.MovingObj = Movers("Mover"); x.MovingObj11 = Movers("Mover11");
            x.MovingObj21 = Movers("Mover21"); x.MovingObj22 = Movers("Mover22"); x.MovingObj23 = Movers("Mover23");
            x.Sliders = sliders;
            x.stopNumber = new[] { 0, 3000, 2000, 9000, 7000, 20000, 16000, 45000, 40000, 100000, 90000, 1000000, 1000000 };
            x.stopNumber2 = new[] { 0f, 1, 0.5f, 5, 4, 20, 15, 100, 90, 1000, 900, 100000, 100000 };
            // There are seven scoreboard positions, 40 units apart going down: position 2 is (0,
            // -80).
            x.placesInScoreboard = Enumerable.Range(0, 7).Select(i => new Vector2(0, -40 * i)).ToArray();
            x.LeaderboardBar = bars;
            // The reward window starts hidden, so a test can see that the end of a run opens it.
            x.RewardWindow = new GameObject("RewardWindow"); x.RewardWindow.SetActive(false);
            x.RewardText = Add<Text>("RewardText"); x.RewardText2 = Add<Text>("RewardText2"); x.RewardBitcoinText = Add<Text>("RewardB");
            x.RewardHighscoreTxt = Add<Text>("RewardHighscore"); x.NewHighscore = Add<Text>("NewHighscore");
            // Starts hidden; only a new highscore should show it.
            x.NewHighscore.gameObject.SetActive(false);
            x.scoreboardtxt = Add<Text>("Scoreboard");
            x.CheckPCButtons = Objects("CheckPC", 6);
            x.PCCheckWindow = pcCheck;
        });

        miniGame = new GameObject("MiniGame");
        // The mini-game starts inactive so its script does nothing until the benchmark switches it
        // on. The tests check which of the two is active.
        miniGame.SetActive(false);
        MiniGameHandler h1 = miniGame.AddComponent<MiniGameHandler>();
        h1.BenchScript = b;
        h1.bonusScoretxt = Add<Text>("BonusScore", miniGame.transform);
        h1.GreenColor = Color.green; h1.OrangeColor = new Color(1, 0.5f, 0, 1); h1.RedColor = Color.red;
        // Three paddles move one unit per frame (speed 1). The first mini-game test traces their
        // positions frame by frame.
        h1.Paddle = Enumerable.Range(0, 3).Select(i =>
        {
            GameObject p = Add<Image>("Paddle" + i, miniGame.transform).gameObject;
            p.AddComponent<Rigidbody2D>();
            PaddleScript s = p.AddComponent<PaddleScript>();
            s.speed = 1;
            return p;
        }).ToArray();

        miniGame2 = new GameObject("MiniGame2");
        miniGame2.SetActive(false);
        MiniGameHandler2 h2 = miniGame2.AddComponent<MiniGameHandler2>();
        h2.BenchScript = b;
        h2.Objects = Objects("Cell", 9, miniGame2.transform);
        // With three presses allowed, the third press ends the second mini-game.
        h2.maxPresses = 3;
        h2.RedColor = Color.red; h2.NormalColor = Color.white; h2.GreenColor = Color.green;
        h2.OrangeColor = new Color(1, 0.5f, 0, 1); h2.BlackColor = new Color(0.3f, 0.3f, 0.3f, 1); h2.VeryBlackColor = Color.black;
        // The countdown text sits under a scaling animation whose container is its own
        // RectTransform.
        xyScaleAnim countdown = Add<xyScaleAnim>("Countdown", miniGame2.transform);
        countdown.container = (RectTransform)countdown.transform;
        h2.CountDowntxt = Add<Text>("CountdownText", countdown.transform);
        h2.ScoreTxt = Add<Text>("Score", miniGame2.transform);
        // The mini-games exist only after the Benchmark was made, so they are attached afterwards
        // but before the first frame.
        b.MiniGame = miniGame;
        b.MiniGame2 = miniGame2;

        // Running one frame lets the scene's startup read everything wired above.
        Host.RunFrame();
        return b;
    }

    /// <summary>
    /// Calls the component's non-public OnCollisionEnter2D directly, with a collision whose other
    /// object is the one given. This lets a test pick the colliding tag without physics.
    /// </summary>
    static void Collide(Component who, GameObject with)
    {
        who.GetType().GetMethod("OnCollisionEnter2D", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(who, new object[] { new Collision2D { gameObject = with } });
    }
    /// <summary>
    /// Year, month and day are packed into one yyyymmdd number, so ordinary comparison orders
    /// dates: year 1, month 2, day 3 gives 10203.
    /// </summary>
    static bool Released(Component part)
    {
        ReleaseDate d = part.GetComponent<ReleaseDate>();
        return d.year * 10000 + d.month * 100 + d.day <= 20090101;
    }
    /// <summary>
    /// Resets the host and drops the AllItems singleton before starting again, so tests can check
    /// what a run stored across a reload.
    /// </summary>
    AllItems Restart()
    {
        Host.Reset();
        AllItems.instance = null;
        return Scene.StartGame();
    }

    /// <summary>
    /// Every test starts from a started game with random seed 7, so opponent builds and picks
    /// repeat from run to run.
    /// </summary>
    public BenchmarkTests()
    {
        game = Scene.StartGame();
        UnityEngine.Random.InitState(7);
    }

    [Fact]
    public void H1_OpenTheEventOfTheDay()
    {
        TopPC(0);
        // The highscore key is the save name plus BenchHighscore and the event id, so event 1
        // shows this value.
        PlayerPrefs.SetFloat(game.currentSaveName + "BenchHighscore1", 12345f);
        bench = Open(1);

        Assert.Equal("Beginner Benchmark", bench.WelcomeTitle.text);
        Assert.StartsWith("This is your weekly local town benchmark.", bench.InfoText.text);
        Assert.Equal("Budget Limit: 300 $", bench.BudgetLimit.text);
        Assert.Equal("12345", bench.HighscoreTxt.text);
        // Event 1 pays three prizes, and the fourth board entry shows a dash.
        Assert.Equal(new[] { "8 $", "3 $", "1 $", "-" }, bench.PrizeBoardText.Take(4).Select(t => t.text));
        Assert.Same(logos[1], bench.LogoPlace.sprite);
        Assert.True(bench.Backgrounds[0].activeSelf);
        Assert.Contains(bench.BenchTypetxt.text, new[] { "Gaming", "Balanced benchmark" });
        Assert.Equal(new[] { "PC NR.1", "PC NR.2", "PC NR.3" }, bench.PCChooseDropdown.options.Select(o => o.text));

        // Only five rival entries are filled for this event; the sixth stays null.
        Benchmark.Opponent[] rivals = bench.Opponents.Take(5).ToArray();
        Assert.Equal(new[] { "LinusTechTips", "RandomBenchGuy", "UltraGamerHD4886", "MarkBench", "Senchro" }, rivals.Select(r => r.name));
        Assert.Null(bench.Opponents[5]);
        foreach (Benchmark.Opponent r in rivals)
        {
            Assert.InRange(r.Budget, 1, 300);
            // Every rival part must be out by the start-date cutoff. Each rival's CPU socket and
            // RAM type must match its board.
            Assert.All(new Component[] { r.GPU, r.CPU, r.Motherboard, r.RAM, r.DATA, r.PSU }, p => Assert.True(Released(p)));
            Assert.Equal(r.CPU.Socket, r.Motherboard.CPUSocket);
            Assert.Equal(r.Motherboard.DIMMType, r.RAM.Type);
            // Extra RAM sticks are indexed 1 to InsertedRAMCount - 1. A count of 3 adds
            // AdditionalRAMPrice[1] and [2]; a count of 1 gives Range(1, 0), which adds nothing.
            double sum = r.GPUPrice + r.CPUPrice + r.MOBOPrice + r.RAMPrice + r.DATAPrice + r.PSUPrice
                + Enumerable.Range(1, r.InsertedRAMCount - 1).Sum(s => r.AdditionalRAMPrice[s]);
            Assert.Equal(sum, r.Budget, 6);
        }
        NoErrors();
    }

    [Fact]
    public void H2_ChooseThePCThatEnters()
    {
        // All three PCs start complete, so each dropdown choice below fails for exactly the one
        // reason the test introduces.
        CheapPC(0);
        CheapPC(1);
        CheapPC(2);
        bench = Open(3);
        Assert.Equal("You qualify", bench.YouQualify.text);
        Assert.True(bench.CONTINUE.interactable);
        Assert.Equal("Your Budget: " + game.otherData.buildBudget[0] + " $", bench.YourBudget.text);
        Assert.True(view.PCOneParts[4].activeSelf);
        Assert.Same(((GPU)game.ItemsInSlots[0][0]).OtherViewSprite, view.PCOneParts[0].GetComponent<Image>().sprite);

        // Taking PC 1's PSU out makes the build incomplete; the view then hides picture 4.
        game.ItemsInSlots[1][4] = null;
        bench.PCChooseDropdown.value = 1;
        bench.PCChanged();
        Assert.Equal("Your PC doesn't have all necessary parts", bench.YouQualify.text);
        Assert.False(bench.CONTINUE.interactable);
        Assert.Equal(Color.red, bench.YouQualify.color);
        Assert.False(view.PCOneParts[4].activeSelf);

        // A draw of 251 W against the cheap 250 W PSU fails the power rule. PCChanged reads this
        // stored total, because Sync was not run.
        game.otherData.buildPower[2] = 251;
        bench.PCChooseDropdown.value = 2;
        bench.PCChanged();
        Assert.Equal("Your PSU doesn't supply enough power for your PC", bench.YouQualify.text);
        Assert.False(bench.CONTINUE.interactable);
        Assert.True(view.PCOneParts[4].activeSelf);
        Assert.Same(game.ItemsInSlots[2][4].sprite, view.PCOneParts[4].GetComponent<Image>().sprite);

        // Sync restores PC 2's true power first, so only the temperature rule can fail next.
        Sync(2);
        game.ItemsInSlots[2][5].temp = 90;
        bench.PCChanged();
        Assert.Equal("Your parts are overheating: CPU; ", bench.YouQualify.text);
        Assert.False(bench.CONTINUE.interactable);

        game.ItemsInSlots[2][5].temp = 50;
        int ramTemp = game.ItemsInSlots[2][1].temp;
        // One degree above the RAM's own maxTemp is enough to count as overheating; the old value
        // is kept to restore it.
        game.ItemsInSlots[2][1].temp = game.ItemsInSlots[2][1].maxTemp + 1;
        bench.PCChanged();
        Assert.Equal("Your parts are overheating: RAM; ", bench.YouQualify.text);

        game.ItemsInSlots[2][1].temp = ramTemp;
        // For event 3 the limit is 450 $: 451 fails, and 450 qualifies below, so the limit is
        // inclusive.
        game.otherData.buildBudget[2] = 451;
        bench.PCChanged();
        Assert.Equal("Your budget is too high", bench.YouQualify.text);
        Assert.False(bench.CONTINUE.interactable);

        game.otherData.buildBudget[2] = 450;
        bench.PCChanged();
        Assert.Equal("You qualify", bench.YouQualify.text);
        Assert.True(bench.CONTINUE.interactable);
        NoErrors();
    }

    static void PickMiniGame(int which)
    {
        int seed = Enumerable.Range(0, 100).First(x => { UnityEngine.Random.InitState(x); return UnityEngine.Random.Range(1, 3) == which; });
        UnityEngine.Random.InitState(seed);
    }

    [Fact]
    public void H3_BoostTheGPUByMiniGame1()
    {
        TopPC(0);
        bench = Open(5);
        // Leaving the welcome window fills boost picture 0 with the GPU and picture 2 with the
        // CPU.
        bench.ContinueFromWelcomeWindow();
        Assert.Same(game.ItemsInSlots[0][0].sprite, bench.BoostImg[0].GetComponent<Image>().sprite);
        Assert.Same(game.ItemsInSlots[0][5].sprite, bench.BoostImg[2].GetComponent<Image>().sprite);
        // Boost choice 1 opens the GPU's part info, where value row 1 is the clock.
        bench.BoostFinished(1);
        Assert.Equal("RVIDIA LeForce GTX 1680", bench.PartInfoTitle.text);
        Assert.Equal("865 MHz ", bench.PartInfoValuetxt[1].text);
        Assert.True(bench.BACKButton.GetComponent<Button>().interactable);

        // This must run right before ContinueFromPartInfo, so that the draw choosing the mini-game
        // lands on the first one.
        PickMiniGame(1);
        bench.ContinueFromPartInfo();
        Assert.True(miniGame.activeSelf);
        Assert.False(miniGame2.activeSelf);
        MiniGameHandler handler = miniGame.GetComponent<MiniGameHandler>();
        PaddleScript[] paddles = handler.Paddle.Select(p => p.GetComponent<PaddleScript>()).ToArray();
        // The paddles start at heights 0, 30 and 60, and only the top one moves up.
        paddles[1].transform.localPosition = new Vector3(0, 30);
        paddles[2].transform.localPosition = new Vector3(0, 60);
        paddles[2].MoveUp = true;
        GameObject border = new GameObject("Border") { tag = "Border" };
        // After five frames the paddles are at -5, 25 and 65. The border turns the top one down,
        // and the paddle hit reverses the bottom one's direction. Three more frames give -8, 22
        // and 62.
        Host.RunFrames(5);
        Collide(paddles[2], border);
        Collide(paddles[0], new GameObject("Paddle"));
        Assert.False(paddles[2].MoveUp);
        Assert.False(paddles[0].MoveUp);
        Host.RunFrames(3);
        Assert.Equal(new[] { -8f, 22f, 62f }, paddles.Select(p => p.transform.localPosition.y));

        // Each press stops the next paddle in order. The two stopped ones stay put while the top
        // one keeps falling from 62 to 60 over two frames.
        handler.PressedScreen();
        handler.PressedScreen();
        Host.RunFrames(2);
        Assert.Equal(new[] { -8f, 22f, 60f }, paddles.Select(p => p.transform.localPosition.y));
        Assert.Equal("Score: 30", handler.bonusScoretxt.text);
        // The third press stops the last paddle and closes the mini-game. Paddle colours follow
        // their stop order: green, orange, red.
        handler.PressedScreen();
        Assert.Equal(new[] { Color.green, new Color(1, 0.5f, 0, 1), Color.red }, paddles.Select(p => p.GetComponent<Image>().color));
        Assert.False(miniGame.activeSelf);

        // The boost is applied to a spawned copy: 865 + 20 = 885 MHz. The slotted GPU and the
        // prefab stay at 865.
        GraphicsCardInfo copy = bench.PlaceToSpawnParts.GetComponentInChildren<GraphicsCardInfo>();
        Assert.Equal(885, copy.ClockSpeed);
        Assert.Equal("+ 20", bench.BoostText[1].text);
        Assert.False(bench.BACKButton.GetComponent<Button>().interactable);
        Assert.Equal(865, ((GPU)game.ItemsInSlots[0][0]).ClockSpeed);
        Assert.Equal(865, game.ItemPrefs.GPUPrefabs[GTX1680].GetComponent<GraphicsCardInfo>().ClockSpeed);

        bench.ContinueFromPartInfo();
        // The boosted GPU scores 4285 instead of the 4239 an unboosted run gives.
        Assert.Equal(4600 + 4285 + 12119 + 142, bench.Score);
        Assert.True(bench.RewardWindow.activeSelf);
        Assert.False(bench.PartInfCONTINUE.GetComponent<Button>().interactable);
        NoErrors();
    }

    [Fact]
    public void H3_MiniGame2BoostsTheCPUAndBackReturnsToTheBoostWindow()
    {
        TopPC(0);
        bench = Open(5);
        bench.ContinueFromWelcomeWindow();
        // Boost choice 6 opens the CPU, whose value row 3 is the clock.
        bench.BoostFinished(6);
        Assert.Equal("Kintel Lore i7-965", bench.PartInfoTitle.text);
        Assert.Equal("3.2 GHz", bench.PartInfoValuetxt[3].text);
        bench.BackToBoost();
        // After going back, choice 0 leaves the CPU's part info in place.
        bench.BoostFinished(0);
        Assert.Equal("Kintel Lore i7-965", bench.PartInfoTitle.text);

        PickMiniGame(2);
        bench.ContinueFromPartInfo();
        Assert.True(miniGame2.activeSelf);
        Assert.False(miniGame.activeSelf);
        MiniGameHandler2 game2 = miniGame2.GetComponent<MiniGameHandler2>();
        Image[] cells = game2.Objects.Select(o => o.GetComponent<Image>()).ToArray();
        Assert.DoesNotContain(cells, c => c.color == Color.red);
        // After a 2.1 second countdown, one cell turns red.
        Host.RunSeconds(2.1f);
        Assert.Equal("GO", game2.CountDowntxt.text);
        int red = System.Array.FindIndex(cells, c => c.color == Color.red);
        Assert.True(red >= 0);
        // Hitting the red cell scores 20; a wrong cell then takes 10 off. A single cell stays red.
        game2.Pressed(red);
        Assert.Equal("Score: 20", game2.ScoreTxt.text);
        int wrong = System.Array.FindIndex(cells, c => c.color != Color.red);
        game2.Pressed(wrong);
        Assert.Equal("Score: 10", game2.ScoreTxt.text);
        Assert.Single(cells, c => c.color == Color.red);
        // This third press uses up maxPresses and closes the mini-game whatever the cell.
        game2.Pressed(0);
        Assert.False(miniGame2.activeSelf);

        ProcessorInfo copy = bench.PlaceToSpawnParts.GetComponentInChildren<ProcessorInfo>();
        // 100 * 1000 / 220 / 100 / 1000 gives about 0.004545 GHz on the copy, shown rounded as
        // 0.005. The slotted CPU keeps 3.2.
        Assert.Equal(3.2 + (100f * 1000 / 220 / 100) / 1000f, copy.ClockSpeed, 6);
        Assert.Equal("+ 0.005", bench.BoostText[3].text);
        Assert.Equal(3.2, ((CPU)game.ItemsInSlots[0][5]).ClockSpeed);
        NoErrors();
    }

    [Fact]
    public void H3_AMiniGameScoringNothingLeadsToTheRun()
    {
        TopPC(0);
        bench = Open(5);
        bench.ContinueFromWelcomeWindow();
        bench.BoostFinished(1);
        PickMiniGame(1);
        bench.ContinueFromPartInfo();
        MiniGameHandler handler = miniGame.GetComponent<MiniGameHandler>();
        // Each pass moves the next moving paddle to the given height and stops it there; heights
        // 0, 60 and 60 score nothing.
        foreach (int y in new[] { 0, 60, 60 }) { handler.Paddle.First(p => !p.GetComponent<PaddleScript>().Stop).transform.localPosition = new Vector3(0, y); handler.PressedScreen(); }
        Assert.Equal("Score: 0", handler.bonusScoretxt.text);
        bench.ContinueFromPartInfo();
        Assert.False(miniGame.activeSelf || miniGame2.activeSelf);
        // A zero-score mini-game adds no boost, so this equals the unboosted score.
        Assert.Equal(4600 + 4239 + 12119 + 142, bench.Score);
        Assert.True(bench.RewardWindow.activeSelf);
        NoErrors();
    }

    [Fact]
    public void H4_RunTheBenchmarkAndTakeThePrize()
    {
        TopPC(0, secondGpu: true);
        // Event 104 has no budget limit and pays a bitcoin alongside its first prize.
        bench = Open(104);
        Assert.Equal("Budget Limit:  No limit", bench.BudgetLimit.text);
        Assert.Equal(new[] { "1 B", "", "", "" }, bench.PrizeBoardBitcoinText.Take(4).Select(t => t.text));
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();

        // The second GPU adds 3352 to the unboosted single-GPU score.
        Assert.Equal(4600 + 4239 + 3352 + 12119 + 142, bench.Score);
        Assert.All(bench.MovingObj21.Concat(bench.MovingObj22).Concat(bench.MovingObj23), m => Assert.False(m.rb.isKinematic));
        MovingBench ball = bench.MovingObj21[0];
        Vector2 pushed = ball.rb.velocity;
        Assert.NotEqual(Vector2.zero, pushed);
        // The wall hit leaves the ball unchanged. The first ball hit turns it red without touching
        // its velocity, and the second hit turns it back to blue and changes the velocity.
        Collide(ball, new GameObject("Wall"));
        Collide(ball, new GameObject("Ball") { tag = "MovingBenchObject" });
        Assert.Equal((Color.red, false, pushed), (ball.GetComponent<Image>().color, ball.isBlue, ball.rb.velocity));
        Collide(ball, new GameObject("Ball") { tag = "MovingBenchObject" });
        Assert.Equal((new Color(0, 0, 1, 1), true), (ball.GetComponent<Image>().color, ball.isBlue));
        Assert.NotEqual(pushed, ball.rb.velocity);
        Assert.True(bench.RewardWindow.activeSelf);
        Assert.Equal("Congratulations you won!!!", bench.RewardText.text);
        Assert.Equal("Reward: 100 $", bench.RewardText2.text);
        Assert.Equal("1 B", bench.RewardBitcoinText.text);
        Text Cell(int row, int c) => bench.LeaderboardBar[row].transform.GetChild(c).GetComponent<Text>();
        // Leaderboard row 0 belongs to the winner: cell 2 holds the name, cell 3 the score and
        // cell 1 the prize.
        Assert.Equal(("You", "24452", "100 $ 1 B"), (Cell(0, 2).text, Cell(0, 3).text, Cell(0, 1).text));
        Assert.Equal(Color.green, bench.LeaderboardBar[0].GetComponent<Image>().color);
        // After the run, opponents from index 1 on line up with leaderboard rows 1 to 5, sorted by
        // descending score.
        Benchmark.Opponent[] rivals = bench.Opponents.Skip(1).ToArray();
        Assert.Equal(5, rivals.Length);
        Assert.Equal(rivals.OrderByDescending(r => r.Score).Select(r => r.Score), rivals.Select(r => r.Score));
        Assert.Equal(rivals.Select(r => r.name + "|" + r.Score), Enumerable.Range(1, 5).Select(i => Cell(i, 2).text + "|" + Cell(i, 3).text));
        Assert.Equal(new[] { "50 $", "30 $", "10 $", "-", "-" }, Enumerable.Range(1, 5).Select(i => Cell(i, 1).text));
        // The player's own row has no check-PC button.
        Assert.False(bench.CheckPCButtons[0].activeSelf);
        Assert.True(bench.NewHighscore.gameObject.activeSelf);
        Assert.Equal("24452", bench.RewardHighscoreTxt.text);

        bench.SkipVisualiseBench();
        Assert.Equal("Your score: 24452", bench.Sliders[0].GetComponentInChildren<Text>().text);
        // The scoreboard text is filled a second after the visualisation is skipped.
        Host.RunSeconds(1.1f);
        Assert.Equal("Your Score:              24452\n", bench.scoreboardtxt.text);
        NoErrors();

        AllItems again = Restart();
        // Money goes from 400 to 500 through the 100 $ prize, and the bitcoin prize gives 1.
        Assert.Equal((500f, 1), (again.money, again.Bitcoins));
        Assert.Equal(24452f, PlayerPrefs.GetFloat(again.currentSaveName + "BenchHighscore104"));
        Assert.Equal(1, PlayerPrefs.GetInt(again.currentSaveName + "NextDay"));
        Assert.Equal(24452f, again.otherData.build_stat_highscore[0]);
    }

    [Fact]
    public void H5_InspectARivalsPC()
    {
        TopPC(0, secondGpu: true);
        bench = Open(104);
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        Benchmark.Opponent rival = bench.Opponents[1];

        // Opening opponent 1's PC fills the title, then the budget and score texts, then one row
        // per part type.
        bench.CheckPC(1);
        Text At(params int[] path) { Transform t = pcCheck.transform; foreach (int i in path) t = t.GetChild(i); return t.GetComponent<Text>(); }
        Assert.Equal(rival.name + " PC", At(0).text);
        Assert.Equal("Budget: " + rival.Budget, At(1, 0).text);
        Assert.Equal("Score: " + rival.Score, At(1, 1).text);
        Transform rows = pcCheck.transform.GetChild(2).GetChild(0).GetChild(0);
        Assert.Equal(rival.GPU.GetComponentInChildren<Text>().text, rows.GetChild(0).GetChild(5).GetComponentInChildren<Text>().text);
        Assert.Equal(rival.GPU.ClockSpeed + " MHz", rows.GetChild(0).GetChild(3).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(rival.CPU.Cores + "", rows.GetChild(1).GetChild(3).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(rival.PSU.MaximumPower + " W", rows.GetChild(5).GetChild(3).GetChild(0).GetComponent<Text>().text);
        Assert.Same(rival.Motherboard.GetComponent<Image>().sprite, rows.GetChild(4).GetChild(5).GetChild(0).GetComponent<Image>().sprite);
        // Rows 6 to 10 have no part for a rival and stay hidden.
        Assert.All(Enumerable.Range(6, 5), i => Assert.False(rows.GetChild(i).gameObject.activeSelf));

        int clock = rival.GPU.ClockSpeed;
        // Viewing a rival's GPU shows its clock without changing it.
        bench.CheckOpponentPart(1);
        Assert.Equal(rival.GPU.GetComponentInChildren<Text>().text, bench.PartInfoTitle.text);
        Assert.Equal(clock + " MHz ", bench.PartInfoValuetxt[1].text);
        Assert.Equal(clock, rival.GPU.ClockSpeed);
        // Part 3 is the rival's board, whose row 2 shows its CPU socket.
        bench.CheckOpponentPart(3);
        Assert.Equal("CPU Socket: ", bench.PartInfoNametxt[2].text);
        Assert.Equal(rival.Motherboard.CPUSocket, bench.PartInfoValuetxt[2].text);
        bench.BackToBoost();
        bench.GoBackFromPCCheck();
        NoErrors();
    }

    [Fact]
    public void H6_DoubleThePrizeByAnAd()
    {
        TopPC(0, secondGpu: true);
        bench = Open(104);
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        // The win already moved money from 400 to 500, so the ad should add a further 100.
        Assert.Equal(500f, game.money);
        AdManager ads = Make<AdManager>("AdManager", a =>
        {
            a.AdButton = new GameObject("AdButton");
            a.AdWarningTxt = Add<Text>("AdWarning");
            a.AdWarningTxt.gameObject.SetActive(false);
            a.BenchmarkScript = bench;
        });
        // The ad button shows only when game.Lock is set.
        Assert.Equal(game.Lock, ads.AdButton.activeSelf);

        // With no result queued, the advert reports failure, and nothing is paid.
        ads.ShowRewardedVideo();
        Assert.Equal(500f, game.money);
        Assert.True(ads.AdWarningTxt.gameObject.activeSelf);
        Assert.Equal("Video failed to show", ads.AdWarningTxt.text);
        Advertisement.NextShowResult = ShowResult.Skipped;
        ads.ShowRewardedVideo();
        Assert.Equal("Video was skipped", ads.AdWarningTxt.text);
        Assert.Equal(500f, game.money);

        // Only a finished video pays: money goes from 500 to 600, and the reward text doubles to
        // 200 $.
        Advertisement.NextShowResult = ShowResult.Finished;
        ads.ShowRewardedVideo();
        Assert.Equal(600f, game.money);
        Assert.Equal("Reward: 200 $", bench.RewardText2.text);
        Assert.False(ads.AdWarningTxt.gameObject.activeSelf);
        NoErrors();
        Assert.Equal(600f, Restart().money);
    }

    [Fact]
    public void EachTestFamilyScoresThePlayerAndARivalWithTheSamePartsAlike()
    {
        // Events 5, 8 and 11 cover test families with different CPU and GPU weights; each pass
        // starts from a fresh game.
        foreach (int eventId in new[] { 5, 8, 11 })
        {
            game = Restart();
            TopPC(0);
            bench = Open(eventId);
            Benchmark.Opponent twin = bench.Opponents[0];
            ItemPrefabs p = game.ItemPrefs;
            // Opponent 0 gets the player's GPU, CPU, RAM and drive, and a single RAM stick, so
            // both sides should score the same.
            twin.GPU = p.GPUPrefabs[GTX1680].GetComponent<GraphicsCardInfo>();
            twin.CPU = p.CPUPrefabs[I7_965].GetComponent<ProcessorInfo>();
            twin.RAM = p.RAMPrefabs[DDR3_1600].GetComponent<RAMInfo>();
            twin.DATA = p.DATAPrefabs[RAPTOR].GetComponent<DATAInfo>();
            twin.InsertedRAMCount = 1;
            bench.ContinueFromWelcomeWindow();
            bench.SkipBoost();
            string family = bench.BenchTypetxt.text;
            // The expected CPU score is 2400 when multi-threading is not supported, three times
            // 12119 for event 8, and 12119 otherwise. Only event 11 triples the GPU's 4239.
            int cpu = family == "Benchmark without multi-threading support" ? 800 * 3 : eventId == 8 ? 12119 * 3 : 12119;
            int gpu = eventId == 11 ? 4239 * 3 : 4239;
            Assert.Equal((family, 4600f + gpu + cpu + 142), (family, bench.Score));
            Assert.Equal((family, bench.Score), (family, twin.Score));
            Assert.Empty(Host.Errors);
        }
    }

    [Fact]
    public void BackFromTheBoostWindowToAnotherPCScoresOnlyItsParts()
    {
        TopPC(0, secondGpu: true);
        TopPC(1);
        bench = Open(104);
        bench.ContinueFromWelcomeWindow();
        // Going back from the boost window to pick PC 1 must drop PC 0's second GPU from the
        // score.
        bench.BackFromBoost();
        bench.PCChooseDropdown.value = 1;
        bench.PCChanged();
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        Assert.Equal(4600 + 4239 + 12119 + 142, bench.Score);
        NoErrors();
    }

    [Fact]
    public void ARivalsSSDIsCappedByItsOwnBoardsSATA()
    {
        TopPC(0);                                               // the player's X58: SATA 2
        bench = Open(5);
        Benchmark.Opponent rival = bench.Opponents[0];
        rival.DATA = game.ItemPrefs.DATAPrefabs[20].GetComponent<DATAInfo>();          // an SSD at 525
        rival.Motherboard = game.ItemPrefs.MOBOPrefabs[1].GetComponent<MotherboardInfo>(); // SATA 1: 200
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        // The SSD is capped at its own board's 200, and 200 * 0.9 truncates to 180.
        Assert.Equal((int)(200 * 0.9), rival.ScoreDATA);
        NoErrors();
    }

    [Fact]
    public void PerformancePerDollarDividesByTheBudget()
    {
        TopPC(0);
        bench = Open(4);
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        // The unboosted parts give 4600 + 4239 + 12119 + 142 = 21100, which this event divides by
        // the budget.
        Assert.Equal(21100f / game.otherData.buildBudget[0], bench.Score);
        Assert.All(bench.Opponents.Skip(1), r => Assert.Equal((float)((r.ScoreCPU + r.ScoreGPU + r.ScoreRAM + r.ScoreDATA) / r.Budget), r.Score));
        NoErrors();
    }

    [Fact]
    public void ALowerPlacePaysItsPrizeAndKeepsTheHighScore()
    {
        CheapPC(0);
        PlayerPrefs.SetFloat(game.currentSaveName + "BenchHighscore1", 99999f);
        // Seed 3 gives rivals that beat the cheap PC, so the player lands below first place.
        UnityEngine.Random.InitState(3);
        bench = Open(1);
        bench.ContinueFromWelcomeWindow();
        bench.SkipBoost();
        // The place is one more than the number of distinct rivals scoring higher: two of them
        // gives 3rd.
        int place = 1 + bench.Opponents.Where(r => r != null).Distinct().Count(r => r.Score > bench.Score);
        float[] prize = { 0, 8, 3, 1, 0, 0, 0 };
        string[] says = { "", "Congratulations you won!!!", "You are 2nd", "You are 3rd", "You are 4th", "You are 5th", "You are 6th" };
        Assert.True(place > 1);
        Assert.Equal(says[place], bench.RewardText.text);
        Assert.Equal("You", bench.LeaderboardBar[place - 1].transform.GetChild(2).GetComponent<Text>().text);
        Assert.False(bench.CheckPCButtons[place - 1].activeSelf);
        // Money starts at 400 here, so 3rd place ends at 401.
        Assert.Equal(400 + prize[place], game.money);
        Assert.Equal("Reward: " + prize[place] + " $", bench.RewardText2.text);
        Assert.False(bench.NewHighscore.gameObject.activeSelf);
        // A lower score leaves the stored highscore of 99999 both on screen and in PlayerPrefs.
        Assert.Equal("99999", bench.RewardHighscoreTxt.text);
        NoErrors();
        Assert.Equal(99999f, PlayerPrefs.GetFloat(game.currentSaveName + "BenchHighscore1"));
    }

    [Fact]
    public void TheViewShowsTheChosenPCWhenTheFirstIsEmpty()
    {
        // PC 0 stays empty and PC 2 gets case 4, so opening judges the empty PC first.
        CheapPC(2);
        Put(2, 6, 6, 4);
        bench = Open(3);
        Assert.Equal("Your PC doesn't have all necessary parts", bench.YouQualify.text);
        bench.PCChooseDropdown.value = 2;
        bench.PCChanged();
        Assert.Equal("You qualify", bench.YouQualify.text);
        // With case 4, the view uses drive group 3, and bay 0 shows the drive's second-view
        // sprite.
        GameObject drive = view.CaseDataSlots1[3].transform.GetChild(0).gameObject;
        Assert.True(view.CaseDataSlots1[3].activeSelf);
        Assert.True(drive.activeSelf);
        Assert.Same(((DATA)game.ItemsInSlots[2][3]).OtherViewSprite, drive.GetComponent<Image>().sprite);
        NoErrors();
    }
}
