/*
 * Runs mining for up to three PCs. Each PC's progress toward one coin is a float in BitcoinMine,
 * saved to PlayerPrefs under the current save name; 0 means idle and mining starts at 0.001.
 * CheckIfPCWorks decides whether a PC may keep mining. MineBitcoinDay is the daily tick: it adds a
 * hardware-based amount and charges the cost cached by BTCMiningPrice. RecheckIfFullBitcoin then
 * turns progress of 1 into a whole coin, while the buttons act on Inventory's selected PC.
 */
using UnityEngine;
using UnityEngine.UI;

public class BitcoinManager : MonoBehaviour {
	public Text BitcoinTxt;
	public Inventory InvScript;
	public Slider[] BitcoinIndicators;
	public GameObject[] BTCCostIndicators;

	public GameObject MineBitcoinsButton;
	public GameObject CancelMiningBitcoins;
	/// <summary>
	/// Indexed by PC 0–2. BTCCost holds the last daily price computed by BTCMiningPrice, which
	/// MineBitcoinDay both compares with money and charges.
	/// </summary>
	float[] BitcoinMine = new float[3];
	float[] BTCCost = new float[3];
	int[] BuildPower = new int[3];

	public MoveScale BitcoinAnim;

	public Date DateScript;

	int DidBenchmarkYear;
	int DidBenchmarkMonth;
	int DidBenchmarkDay;

	public Cash cashScript;
	// Use this for initialization
	public void Start () {
		for (int i = 0; i < 3; i++) {
			BitcoinMine [i] = PlayerPrefs.GetFloat (AllItems.instance.currentSaveName + "BitcoinMine" + i);
			// Assigns the array reference, so BuildPower and otherData.buildPower share one array.
			BuildPower = AllItems.instance.otherData.buildPower;
			// Stops any saved mining on a PC that no longer passes CheckIfPCWorks.
			RecheckPC (i);
		}
		RecheckIfFullBitcoin ();
		// Packed as yyyymmdd, defaulting to 20080101 when nothing is saved; for example 20170315
		// unpacks to day 15, month 3, year 2017.
		int val = PlayerPrefs.GetInt (AllItems.instance.currentSaveName + "didBenchmarkDate", 20080101);
		DidBenchmarkDay = val % 100;
		DidBenchmarkMonth = (val / 100) % 100;
		DidBenchmarkYear = val / 10000;
	}

	public void RecheckPC(int PCID){
		if (BitcoinMine [PCID] != 0) {
			if (CheckIfPCWorks (PCID) != 1) {
				BitcoinMine [PCID] = 0;
				PlayerPrefs.SetFloat (AllItems.instance.currentSaveName + "BitcoinMine" + PCID, BitcoinMine [PCID]);
			}
		}
		RefreshBitcoinStatus ();
	}

	/// <summary>
	/// Returns 0 when required parts are missing and 1 when the PC can mine. It returns 2 when slot
	/// 4's power is below BuildPower for this PC, and 3 when any part in slots 0, 5, 25–27, 1 or
	/// 7–11 is above its maxTemp. Later checks overwrite earlier ones, so 3 wins over 2 and 2 over
	/// 0.
	/// </summary>
	public int CheckIfPCWorks(int PCID){
		int GraphicsCard = 0;
		int Storage = 0;
		int OperatingSystems = 0;
		int works = 1;
		for (int i = 0; i < 28; i++) {
			// Slots 2, 4, 5 and 6 are each required; one empty slot fails the PC at once.
			if (i == 2 || i == 4 || i == 5 || i == 6) {
				if (!AllItems.instance.PartInSlotNotNull (PCID, i)) {
					works = 0;
					break;
				}
			} else {
				// The PC also needs at least one filled slot from each group: 1 and 7–11, 0 and
				// 25–27, and 3 and 13–17.
				if (i == 1 || i == 7 || i == 8 || i == 9 || i == 10 || i == 11) {
					if (AllItems.instance.PartInSlotNotNull (PCID, i)) {
						GraphicsCard = 1;
						continue;
					}
				}
				if (i == 0 || i == 25 || i == 26 || i == 27) {
					if (AllItems.instance.PartInSlotNotNull (PCID, i)) {
						Storage = 1;
						continue;
					}
				}
				if (i == 3 || i == 13 || i == 14 || i == 15 || i == 16 || i == 17) {
					if (AllItems.instance.PartInSlotNotNull (PCID, i)) {
						OperatingSystems = 1;
					}
				}
			}
		}
		if (works == 1) {
			works = GraphicsCard;
		}
		if (works == 1) {
			works = Storage;
		}
		if (works == 1) {
			works = OperatingSystems;
		}
		// Runs whatever the earlier result was, so a PC missing another part can still be reported
		// as 2.
		if (AllItems.instance.PartInSlotNotNull (PCID, 4) && BuildPower[PCID] > AllItems.instance.ItemsInSlots [PCID] [4].power) {
			works = 2;
		}
		for (int i = 0; i < 28; i++) {
			if (i == 0 || i == 25 || i == 26 || i == 27) {
				// The casts take slots 0 and 25–27 as GPU items, slots 1 and 7–11 as RAM items and
				// slot 5 as a CPU item.
				if (AllItems.instance.PartInSlotNotNull (PCID, i) && ((GPU)AllItems.instance.ItemsInSlots [PCID] [i]).temp > ((GPU)AllItems.instance.ItemsInSlots [PCID] [i]).maxTemp) {
					works = 3;
				}
			}
			if (i == 1 || i == 7 || i == 8 || i == 9 || i == 10 || i == 11) {
				if (AllItems.instance.PartInSlotNotNull (PCID, i) && ((RAM)AllItems.instance.ItemsInSlots [PCID] [i]).temp > ((RAM)AllItems.instance.ItemsInSlots [PCID] [i]).maxTemp) {
					works = 3;
				}
			}
			if (i == 5) {
				if (AllItems.instance.PartInSlotNotNull (PCID, i) && ((CPU)AllItems.instance.ItemsInSlots [PCID] [i]).temp > ((CPU)AllItems.instance.ItemsInSlots [PCID] [i]).maxTemp) {
					works = 3;
				}
			}
		}
		return works;
	}

	/// <summary>
	/// Shows exactly one of the mine and cancel buttons for the selected PC when it can mine, and
	/// hides both otherwise.
	/// </summary>
	public void RecheckBitcoinMiningButton(){
		if (CheckIfPCWorks (InvScript.selectedPC) == 1) {
			if (BitcoinMine [InvScript.selectedPC] != 0) {
				MineBitcoinsButton.SetActive (false);
				CancelMiningBitcoins.SetActive (true);
			} else {
				MineBitcoinsButton.SetActive (true);
				CancelMiningBitcoins.SetActive (false);
			}
		} else {
			CloseMiningButtons ();
		}
		RefreshBitcoinStatus ();
	}

	public void StartMiningBitcoins(){
		// Starting at 0.001 rather than 0 marks the PC as mining, since 0 means idle throughout
		// this class.
		BitcoinMine [InvScript.selectedPC] = 0.001f;
		RecheckBitcoinMiningButton ();
		RefreshBitcoinStatus ();
		SaveBitcoinMineValues ();
	}

	public void CancelBitcoinsMining(){
		BitcoinMine [InvScript.selectedPC] = 0;
		RecheckBitcoinMiningButton ();
		RefreshBitcoinStatus ();
		SaveBitcoinMineValues ();
	}
	public void CancelBitcoinsMiningWithPCID(int PCID){
		BitcoinMine [PCID] = 0;
		RecheckBitcoinMiningButton ();
		RefreshBitcoinStatus ();
		SaveBitcoinMineValues ();
	}

	void SaveBitcoinMineValues(){
		for (int i = 0; i < 3; i++) {
			PlayerPrefs.SetFloat (AllItems.instance.currentSaveName + "BitcoinMine" + i, BitcoinMine [i]);
		}
	}

	/// <summary>
	/// Also refreshes BTCCost for each PC through BTCMiningPrice, so the amount MineBitcoinDay
	/// charges comes from the latest such call.
	/// </summary>
	void RefreshBitcoinStatus(){
		for (int i = 0; i < 3; i++) {
			if (BitcoinMine [i] != 0) {
				BitcoinIndicators [i].gameObject.SetActive (true);
				BTCCostIndicators [i].gameObject.SetActive (true);
			} else {
				BitcoinIndicators [i].gameObject.SetActive (false);
				BTCCostIndicators [i].gameObject.SetActive (false);
			}
			BTCCostIndicators [i].GetComponentInChildren<Text> ().text = "Cost: " + BTCMiningPrice(i) + " $/day";
			BitcoinIndicators [i].value = BitcoinMine [i];
		}
	}

	public void CloseMiningButtons(){
		MineBitcoinsButton.SetActive (false);
		CancelMiningBitcoins.SetActive (false);
	}

	/// <summary>
	/// For each PC, BuildPower is reloaded. A mining PC that cannot afford its cached cost is
	/// cancelled and earns nothing that day. Otherwise the PC gains progress, may complete a coin,
	/// and then pays the cost.
	/// </summary>
	public void MineBitcoinDay(){
		for (int i = 0; i < 3; i++) {
			BuildPower [i] = AllItems.instance.otherData.buildPower [i];
			if (AllItems.instance.money < BTCCost [i] && BitcoinMine [i] != 0) {
				CancelBitcoinsMiningWithPCID (i);
			} else if (BitcoinMine [i] != 0) {
				float MiningAmmount = MineBitcoinAmmount (i, BuildPower [i]);
				BitcoinMine [i] += MiningAmmount;
				PlayerPrefs.SetFloat (AllItems.instance.currentSaveName + "BitcoinMine" + i, BitcoinMine [i]);
				BitcoinIndicators [i].value = BitcoinMine [i];
				// Runs inside the loop, so a PC that reaches 1 is paid out before the next PC is
				// processed.
				RecheckIfFullBitcoin ();
				AllItems.instance.money -= BTCCost [i];
				AllItems.instance.SaveMoney ();
				cashScript.RefreshCash ();
			}
		}
	}

	/// <summary>
	/// Each PC at 1 or more is reset to 0.001, not 0, so it keeps mining. Progress past 1 is
	/// dropped, one coin is added and the per-build coin count in otherData rises.
	/// </summary>
	public void RecheckIfFullBitcoin(){
		for (int i = 0; i < 3; i++) {
			if (BitcoinMine [i] >= 1) {
				BitcoinMine [i] = 0.001f;
				PlayerPrefs.SetFloat (AllItems.instance.currentSaveName + "BitcoinMine" + i, BitcoinMine [i]);
				BitcoinIndicators [i].value = BitcoinMine [i];
				BTCCostIndicators [i].GetComponentInChildren<Text> ().text = "Cost: " + BTCMiningPrice(i) + " $/day";
				AllItems.instance.Bitcoins++;
				AllItems.instance.SaveBitcoins ();
				AllItems.instance.otherData.build_stat_btc [i] += 1;
				AllItems.instance.SaveOtherData ();
			}
		}
		BitcoinTxt.text = AllItems.instance.Bitcoins.ToString ();
	}

	/// <summary>
	/// Sums GPU rates from slots 0, 25, 26 and 27 in that order, weighting the first 1, then 0.8,
	/// 0.65 and 0.5; two GPUs rated 0.01 give 0.018 before bonuses.
	/// </summary>
	float MineBitcoinAmmount(int PCID, int buildPower){
		int GPUCount = 0;
		float ammount = 0;
		if (AllItems.instance.PartInSlotNotNull (PCID, 0)) {
			GPU gpu = (GPU)AllItems.instance.ItemsInSlots [PCID] [0];
			GPUCount++;
			switch (GPUCount) {
			case 1:
				ammount += BitcoinMiningGPU (gpu);
				break;
			}
		}
			
		if (AllItems.instance.PartInSlotNotNull (PCID, 25)) {
			GPU gpu = (GPU)AllItems.instance.ItemsInSlots [PCID] [25];
			GPUCount++;
			switch (GPUCount) {
			case 1:
				ammount += BitcoinMiningGPU (gpu);
				break;
			case 2:
				ammount += BitcoinMiningGPU (gpu) * 0.80f;
				break;
			case 3:
				ammount += BitcoinMiningGPU (gpu) * 0.65f;
				break;
			case 4:
				ammount += BitcoinMiningGPU (gpu) * 0.50f;
				break;
			}
		}
		if (AllItems.instance.PartInSlotNotNull (PCID, 26)) {
			GPU gpu = (GPU)AllItems.instance.ItemsInSlots [PCID] [26];
			GPUCount++;
			switch (GPUCount) {
			case 1:
				ammount += BitcoinMiningGPU (gpu);
				break;
			case 2:
				ammount += BitcoinMiningGPU (gpu) * 0.80f;
				break;
			case 3:
				ammount += BitcoinMiningGPU (gpu) * 0.65f;
				break;
			case 4:
				ammount += BitcoinMiningGPU (gpu) * 0.50f;
				break;
			}
		}
		if (AllItems.instance.PartInSlotNotNull (PCID, 27)) {
			GPU gpu = (GPU)AllItems.instance.ItemsInSlots [PCID] [27];
			GPUCount++;
			switch (GPUCount) {
			case 1:
				ammount += BitcoinMiningGPU (gpu);
				break;
			case 2:
				ammount += BitcoinMiningGPU (gpu) * 0.80f;
				break;
			case 3:
				ammount += BitcoinMiningGPU (gpu) * 0.65f;
				break;
			case 4:
				ammount += BitcoinMiningGPU (gpu) * 0.50f;
				break;
			}
		}
		// Headroom is slot 4's power minus buildPower: 800 − 450 = 350 gives a 10 percent bonus,
		// and headroom under 100 gives none.
		PSU psu = (PSU)AllItems.instance.ItemsInSlots [PCID] [4];
		float ExtraBonus = 0;
		if (psu.power - buildPower >= 500) {
			ExtraBonus += 20;
		} else if (psu.power - buildPower >= 400) {
			ExtraBonus += 15;
		} else if (psu.power - buildPower >= 300) {
			ExtraBonus += 10;
		} else if (psu.power - buildPower >= 200) {
			ExtraBonus += 5;
		} else if (psu.power - buildPower >= 100) {
			ExtraBonus += 3;
		}
		//Add performance bonus based on when app was benchmarked
		if (DateScript.year == DidBenchmarkYear) {
			if (DateScript.month == DidBenchmarkMonth) {
				if (DateScript.day - DidBenchmarkDay <= 3) {
					ExtraBonus += 50;
				}
			} else {
				if (DateScript.month - DidBenchmarkMonth < 2) {
					// Across a month boundary, days left in the benchmark month come from
					// monthExample. A benchmark on day 30 with an entry of 31, then day 2 of the
					// next month, gives 2 + 1 = 3 and still qualifies.
					if (DateScript.day + ( DateScript.monthExample[DidBenchmarkMonth] - DidBenchmarkDay) <= 3) {
						ExtraBonus += 50;
					}
				}
			}
		}
		else {
			// A year change counts only for a December benchmark followed by January.
			if (DateScript.month == 1 && DidBenchmarkMonth == 12 && DateScript.year - DidBenchmarkYear == 1) {
				if (DateScript.day + (DateScript.monthExample [DidBenchmarkMonth] - DidBenchmarkDay) <= 3) {
					ExtraBonus += 50;
				}
			}
		}
		// Turns the percentage into a multiplier: 10 + 50 = 60 becomes 1.6.
		ExtraBonus = ExtraBonus / 100 + 1;
		ammount *= ExtraBonus;
		return ammount;
	}

	/// <summary>
	/// One cent per 7 power, rounded to two decimals: a build power of 350 costs 0.5 per day.
	/// </summary>
	float BTCMiningPrice(int pcID){
		float price = AllItems.instance.otherData.buildPower [pcID] / 700f;
		price = Mathf.Round (price * 100) / 100;
		BTCCost [pcID] = price;
		return price;
	}

	float BitcoinMiningGPU(GPU gpu){
		float ammount = 0;
		float frequency = gpu.ClockSpeed / 7;
		float cores = gpu.ShaderCores;
		// Scales cores and frequency by architecture, truncating each result to a whole number;
		// any name not listed leaves both unchanged.
		switch (gpu.Architecture) {
		case "TeraScale1" :
			cores = cores * 1;
			break;
		case "Tesla" :
			cores = (int) (cores * 3.2);
			frequency = (int) (frequency * 1.3);
			break;
		case "TeslaV2" :
			cores = (int) (cores * 1.3);
			frequency = (int) (frequency * 1.15);
			break;
		case "TeraScale2" :
			cores = (int) (cores * 1.11);
			frequency = (int) (frequency * 1.15);
			break;
		case "Fermi" :
			cores = (int) (cores * 3.0);
			frequency = (int) (frequency * 1.3);
			break;
		case "TeraScale3" :
			cores = (int) (cores * 1.19);
			frequency = (int) (frequency * 1.2);
			break;
		case "GCN1stGen" :
			cores = (int) (cores * 1.24);
			frequency = (int) (frequency * 1.3);
			break;
		case "GCN2ndGen" :
			cores = (int) (cores * 1.28);
			frequency = (int) (frequency * 1.33);
			break;
		case "Kepler" :
			cores = (int) (cores * 2.6);
			frequency = (int) (frequency * 1.36);
			break;
		case "GCN3rdGen" :
			cores = (int) (cores * 1.3);
			frequency = (int) (frequency * 1.36);
			break;
		case "GCN4thGen" :
			cores = (int) (cores * 1.3);
			frequency = (int) (frequency * 1.4);
			break;
		case "Maxwell" :
			cores = (int) (cores * 2.3);
			frequency = (int) (frequency * 1.8);
			break;
		case "Pascal" :
			cores = (int) (cores * 2.0);
			frequency = (int) (frequency * 1.8);
			break;
		case "GCN5thGen" :
			cores = (int) (cores * 2.1);
			frequency = (int) (frequency * 1.8);
			break;
		case "Volta" :
			cores = (int) (cores * 2.3);
			frequency = (int) (frequency * 1.9);
			break;
		}
		ammount += frequency;
		ammount += cores;

		ammount += gpu.Bandwidth / 2;

		// Compresses the score with a base 1.1 logarithm and squares it: 1000 gives about 72.5,
		// squared times 0.8 about 4202, then divided by 100000 and times 0.16 about 0.0067
		// progress per day.
		double lg = Mathf.Log(ammount, 1.1f);
		ammount = (float) ((lg) * (lg) * 0.8f);
		ammount = ammount / 100000;
		ammount *= 0.16f;
		return ammount;
	}
}
