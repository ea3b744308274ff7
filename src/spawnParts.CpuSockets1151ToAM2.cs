using UnityEngine;

public partial class spawnParts : MonoBehaviour {

    /// <summary>
    /// Filter step for the LGA1151 toggle, run after it changes state. kiekSocketu counts the
    /// socket toggles taken as on and kiekCoru the core filters. Every branch below reads and moves
    /// these counters, so each toggle change must reach this method exactly once, or the counts
    /// drift away from the toggles.
    /// </summary>
    public void if1151() {
        // With no socket counted yet, the whole list is hidden first, so the showing steps below
        // turn "everything" into "only matches". Once a socket is counted this is skipped, which
        // lets a second socket add its processors to the first instead of replacing them.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus
            }
        }
        
        // Socket on with no core toggle on shows this socket's processors. Showing only adds:
        // processors of other sockets already shown stay shown, so two sockets on give their
        // union.
        if (LGA1151.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                // This is an exact, case-sensitive match on the Socket text. A processor whose
                // Socket differs in any character is never shown by this toggle.
                if (procSoc == "LGA1151") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            // The count is raised only here and in the core branch, both while the toggle is on.
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
                // The toggle can be off while core filters are on. Then nothing is shown and
                // kiekSocketu stays put, leaving the work to the switch-off branches below.
                if (LGA1151.isOn) 
                {
                    int j;
                    // Only processors of this socket whose Cores matches an active core toggle are
                    // turned on. Nothing is hidden here, so this socket's other processors keep
                    // their earlier state, which right after the opening hide-all is hidden.
                    // Example: with LGA1151 and core4 on, an LGA1151 part with 4 cores is shown
                    // and one with 8 stays hidden.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "LGA1151") { //jeigu prieskaitomas sio tipo soketas
                        // Cores holds a single value, so a processor passes at most one of these
                        // tests, and their order does not matter.
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1;      //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }                               
            }
        // The switch-off checks all need the toggle off, so one call never both adds and removes.
        // The kiekSocketu > 1 test comes first: while another socket is still counted, only this
        // socket's processors are hidden and the rest stay as they are. Example: with LGA1151 and
        // AM2 on (count 2), switching LGA1151 off hides LGA1151 parts only, leaving count 1 and
        // AM2 parts shown.
        if (!LGA1151.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "LGA1151") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!LGA1151.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Reached only when this was the last counted socket and at least one core filter is
            // counted. The list is cleared and rebuilt from the core toggles alone, going from
            // socket plus cores to cores only.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // kiekSocketu is lowered and kiekCoru set to 0 before the core methods run, so those
            // methods start with both at zero and count their own ticked toggles again.
            kiekSocketu -= 1;
            kiekCoru = 0;
            // Each core toggle still on re-applies its own filter. Toggles that are off are
            // skipped, so their processors stay hidden after the hide-all above.
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!LGA1151.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // Last socket switched off with no core filter counted means no filter is left, so
            // every processor is shown again. Example: count goes 1 to 0 and the full list
            // returns.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            // With kiekSocketu back at zero, the next socket switched on starts again from the
            // hide-all at the top.
            kiekSocketu -= 1;
        }

    }

    /// <summary>
    /// Same steps as if1151, keyed to the LGA1366 toggle and the Socket text "LGA1366". kiekSocketu
    /// and kiekCoru are shared with the other socket methods, so a switch-on here and a switch-off
    /// in another method move one running total.
    /// </summary>
    public void if1366() {
        // Hiding everything only while no socket is counted is what makes a later socket add to,
        // not replace, the shown list.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus
            }
        }

        // Shows LGA1366 processors on top of whatever other sockets already show.
        if (LGA1366.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                if (procSoc == "LGA1366") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
            // Off with core filters on does nothing here and leaves the count unchanged.
            if (LGA1366.isOn) 
            {
                    int j;
                    // Only LGA1366 parts matching an active core count are shown. Non-matching
                    // ones are not hidden here, only by the opening hide-all.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "LGA1366") { //jeigu prieskaitomas sio tipo soketas
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1; //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }

            }
        // The ">1" test is tried first, so while another socket is still counted only LGA1366
        // parts are hidden.
        if (!LGA1366.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "LGA1366") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!LGA1366.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Last socket off with core filters counted: clear the list and rebuild it from the
            // core toggles alone.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // Counters are lowered before the core methods run again.
            kiekSocketu -= 1;
            kiekCoru = 0;
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!LGA1366.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // Last socket off and no core filter: the full list comes back and the count returns
            // to zero.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            kiekSocketu -= 1;
        }
    }

    /// <summary>
    /// Same steps as if1151 for the LGA1156 toggle and Socket text "LGA1156", sharing kiekSocketu
    /// and kiekCoru with the other socket methods.
    /// </summary>
    public void if1156() {
        // The hide-all runs only while no socket is counted, so this socket joins any already
        // shown instead of replacing them.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus
            }
        }

        // Adds LGA1156 processors to the shown list without hiding others.
        if (LGA1156.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                if (procSoc == "LGA1156") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
            // If the toggle is off here, nothing is shown and the count does not move.
            if (LGA1156.isOn) 
            {
                    int j;
                    // Shows LGA1156 parts whose core count is selected and leaves the rest as they
                    // were.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "LGA1156") { //jeigu prieskaitomas sio tipo soketas
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1; //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }

            }
        // While another socket is still counted, only LGA1156 parts are hidden.
        if (!LGA1156.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "LGA1156") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!LGA1156.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // This was the last socket and core filters remain, so the list is rebuilt from the
            // core toggles.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // kiekSocketu reaches zero before the core methods are called again.
            kiekSocketu -= 1;
            kiekCoru = 0;
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!LGA1156.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // No socket and no core filter left, so everything is shown.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            kiekSocketu -= 1;
        }
    }

    /// <summary>
    /// Same steps as if1151 for the LGA1567 toggle and Socket text "LGA1567", with the counters
    /// shared across all socket methods.
    /// </summary>
    public void if1567() {
        // The hide-all is done only for the first counted socket.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus
            }
        }

        // Adds LGA1567 processors and keeps other sockets' processors shown.
        if (LGA1567.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                if (procSoc == "LGA1567") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
            // Toggle off with core filters on: nothing shown, count unchanged.
            if (LGA1567.isOn) 
            {
                    int j;
                    // Only LGA1567 parts matching a selected core count are turned on.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "LGA1567") { //jeigu prieskaitomas sio tipo soketas
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1; //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }

            }
        // Checked before the last-socket branches, so removing one of several sockets hides only
        // LGA1567 parts.
        if (!LGA1567.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "LGA1567") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!LGA1567.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Last socket off with core filters counted: hide all, then re-run each active core
            // filter.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // The lowering comes first so the core methods see no socket counted.
            kiekSocketu -= 1;
            kiekCoru = 0;
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!LGA1567.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // Last socket off and no core filters: all processors return.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            kiekSocketu -= 1;
        }
    }

    /// <summary>
    /// Same steps as if1151 for the Socket754 toggle. The match text here is "754", not the
    /// toggle's name, and the counters are shared with the other socket methods.
    /// </summary>
    public void if754() {
        // The hide-all runs only while kiekSocketu is zero, so later sockets extend the list.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus

            }
        }

        // Adds processors whose Socket is exactly "754".
        if (Socket754.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                if (procSoc == "754") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
            // If the toggle is off here, the count does not change.
            if (Socket754.isOn) 
            {
                    int j;
                    // Shows "754" parts with a selected core count and leaves the others
                    // untouched.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "754") { //jeigu prieskaitomas sio tipo soketas
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1; //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }

            }
        // With other sockets still counted, only "754" parts are hidden.
        if (!Socket754.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "754") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!Socket754.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Last socket off while core filters are counted: the list is rebuilt from the core
            // toggles only.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // Counters are lowered ahead of the core methods.
            kiekSocketu -= 1;
            kiekCoru = 0;
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!Socket754.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // No filter is left, so the whole list is shown and kiekSocketu returns to zero.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            kiekSocketu -= 1;
        }
    }

    /// <summary>
    /// Same steps as if1151 for the Socket939 toggle and Socket text "939", using the shared
    /// counters.
    /// </summary>
    public void if939() {
        // The hide-all happens only before the first socket is counted.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus
            }
        }

        // Adds "939" processors on top of those already shown.
        if (Socket939.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                if (procSoc == "939") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
            // Toggle off here leaves both the list and the count as they are.
            if (Socket939.isOn) 
            {
                    int j;
                    // Only "939" parts with a selected core count are turned on.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "939") { //jeigu prieskaitomas sio tipo soketas
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1; //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }

            }
        // Removing one of several sockets hides only "939" parts.
        if (!Socket939.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "939") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!Socket939.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // Last socket off with core filters: hide all and rebuild from the core toggles.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // kiekSocketu is zero before the core methods run.
            kiekSocketu -= 1;
            kiekCoru = 0;
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!Socket939.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // Nothing is filtering any more, so all processors are shown again.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            kiekSocketu -= 1;
        }
    }

    /// <summary>
    /// Same steps as if1151 for the AM2 toggle and Socket text "AM2", sharing kiekSocketu and
    /// kiekCoru with the other socket methods.
    /// </summary>
    public void ifAM2() {
        // The hide-all runs only for the first counted socket, so AM2 can join sockets already
        // shown.
        if (kiekSocketu == 0) //jeigu pirmas patikrinamas soketas, tai islaikomi visi procesoriai tam, kad butu galima filtruoti toliau
        {
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //visi procesoriai tampa neaktyvus, jie bus aktyvuojami pagal paspaustus mygtukus
            }
        }

        // Adds AM2 processors without hiding other sockets' processors.
        if (AM2.isOn && !core1.isOn && !core2.isOn && !core4.isOn && !core8.isOn &&
            !core3.isOn && !core6.isOn && !core10.isOn && !core12.isOn && !core14.isOn &&
            !core16.isOn && !core18.isOn && !core20.isOn) //kai ijungiamas sis mygtukas, nera jokiu coru pasirinkimu
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketo tipas
                if (procSoc == "AM2") {
                    this.Inventory[j].SetActive(true); //aktyvuojami tik tie procesoriai, kurie tenkina minimas salygas
                }
            }
            kiekSocketu += 1;
        }
        else if (core1.isOn || core2.isOn || core4.isOn || core8.isOn || core3.isOn ||
            core6.isOn || core10.isOn || core12.isOn || core14.isOn || core16.isOn ||
            core18.isOn || core20.isOn) //paspaudus soketa, jai jau yra paspaustas coru skaicius
        {
            // Toggle off with core filters on: no change to the list or the count.
            if (AM2.isOn) 
            {
                    int j;
                    // Shows AM2 parts whose core count is selected and leaves non-matching ones as
                    // they were.
                    for (j = 0; j < x; j++) {
                        string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinamas soketas, kuris prieskaityje
                        if (procSoc == "AM2") { //jeigu prieskaitomas sio tipo soketas
                        if (core1.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 1)) {
                            this.Inventory[j].SetActive(true);  //aktyvuojami atitinkamo tipo procesoriai
                        }
                        if (core3.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 3)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core2.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 2)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core4.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 4)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core8.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 8)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core6.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 6)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core10.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 10)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core12.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 12)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core14.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 14)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core16.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 16)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core18.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 18)) {
                            this.Inventory[j].SetActive(true);
                        }
                        if (core20.isOn && (this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Cores == 20)) {
                            this.Inventory[j].SetActive(true);
                        }
                        }
                    }
                    kiekSocketu += 1; //zymima, kad socketu sarasas butu pakeistas, nes panaviai pire neakyvus visus procesorius         
                }

            }
        // While another socket is still counted, only AM2 parts are hidden.
        if (!AM2.isOn && kiekSocketu > 1) //jei socketas atjungiamas (t.y. procesorius priklauso nepaspaustam soketui)
        {
            for (int j = 0; j < x; j++) {
                string procSoc = this.Inventory[j].GetComponentInChildren<ProcessorInfo>().Socket; //tikrinama, kokio tipo procesorius
                if (procSoc == "AM2") {
                    this.Inventory[j].SetActive(false); //deaktyvuojamas soketas, kuris nepatenka i filtra
                }
            }
            kiekSocketu -= 1;
        }
        else if (!AM2.isOn && kiekSocketu >= 1 && kiekCoru >= 1)
        {
            // AM2 was the last socket and core filters remain, so the list is rebuilt from the
            // core toggles alone.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(false); //atjungiamas soketas, kai yra bent vienas ijungtas jau prie tai pacio coru skaiciaus.
            }
            // Both counters drop before the core methods are called.
            kiekSocketu -= 1;
            kiekCoru = 0;
            if (core1.isOn) {
                ifCore1();
            }
            if (core2.isOn) {
                ifCore2();
            }
            if (core4.isOn) {
                ifCore4();
            }
            if (core8.isOn) {
                ifCore8();
            }
            if (core6.isOn) {
                ifCore6();
            }
            if (core10.isOn) {
                ifCore10();
            }
            if (core12.isOn) {
                ifCore12();
            }
            if (core14.isOn) {
                ifCore14();
            }
            if (core16.isOn) {
                ifCore16();
            }
            if (core18.isOn) {
                ifCore18();
            }
            if (core20.isOn) {
                ifCore20();
            }
            if (core3.isOn) {
                ifCore3();
            }
        }
        else if (!AM2.isOn && kiekSocketu == 1 && kiekCoru == 0) //jei nuspaus socketa ir kiekSocketu = 1, t.y. jis vienintelis tokiu atveju gryzta visi procesoriai, kadangi filtras isjungiamas
        { //tai egzistuoja visi procesoriai, nepaisant soketo tipo
            // No socket or core filter left, so the full list returns and the count goes back to
            // zero.
            for (int j = 0; j < x; j++) {
                this.Inventory[j].SetActive(true); //gryzta visi procesoriai
            }
            kiekSocketu -= 1;
        }
    }

}
