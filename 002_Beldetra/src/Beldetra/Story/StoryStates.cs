/*
 * Lists the story states that dependency graph nodes can carry. StoryManagerImpl matches each
 * node's StoryState against these values, ProgressStorySignal carries one to advance the graph,
 * and StoryProgress keeps lists of them. Most members carry an Act name and a Description, which
 * StoryStatesExtensions reads by reflection. Members without them report their own name from both
 * methods. The // headings group members for reading only and do not set the act.
 */
namespace Beldetra.Story
{
    using System.ComponentModel;

    /// <summary>
    /// Members take implicit values in declaration order, with Null as 0. Inserting or reordering a
    /// member renumbers every member after it.
    /// Each value is kept in saves and matched against graph nodes, so renaming a value breaks
    /// older saves.
    /// </summary>
    public enum StoryStates
    {
        /// <summary>
        /// Null is 0, so it is the value of any StoryStates field that is never assigned. With no
        /// attributes, GetDescription and GetAct both return "Null".
        /// </summary>
        Null,

        /// <summary>
        /// FirstTest is 1. The seven test members up to SeventhTest (7) share the act "Test", and
        /// GetDescription turns FirstTest into "First Test".
        /// </summary>
        [Act("Test")]
        [Description("First Test")]
        FirstTest,

        /// <summary>
        /// Each test member's description only spaces out its name, so SecondTest gives "Second
        /// Test".
        /// </summary>
        [Act("Test")]
        [Description("Second Test")]
        SecondTest,

        [Act("Test")]
        [Description("Third Test")]
        ThirdTest,

        [Act("Test")]
        [Description("Fourth Test")]
        FourthTest,

        [Act("Test")]
        [Description("Fifth Test")]
        FifthTest,

        [Act("Test")]
        [Description("Sixth Test")]
        SixthTest,

        [Act("Test")]
        [Description("Seventh Test")]
        SeventhTest,

        // Tutorial
        [Act("Intro")]
        [Description("Introduction")]
        Intro,

        /// <summary>
        /// Intro, just above, is 8 and reports the act "Intro". This member (9) starts the five
        /// that report "Tutorial", ending with InventoryOpened at 13.
        /// </summary>
        [Act("Tutorial")]
        [Description("First Dialogue Choice Made")]
        FirstDialogueChoice,

        [Act("Tutorial")]
        [Description("Exit Chair")]
        ExitChair,

        [Act("Tutorial")]
        [Description("Leave Cockpit")]
        LeaveCockpit,

        /// <summary>
        /// InteractTutorial is described as "Interaction Tutorial", so text built from
        /// GetDescription differs from the member name.
        /// </summary>
        [Act("Tutorial")]
        [Description("Interaction Tutorial")]
        InteractTutorial,

        [Act("Tutorial")]
        [Description("Inventory Opened")]
        InventoryOpened,

        // Cockpit Minigame
        [Act("Intro")]
        [Description("Teabreak- Find Cup")]
        FindCup,

        /// <summary>
        /// The teabreak members from FindCup (14) to HandCup (16) report the act "Intro" under the
        /// Cockpit Minigame heading, and so do the next four.
        /// </summary>
        [Act("Intro")]
        [Description("Teabreak - Get Tea")]
        GetTea,

        [Act("Intro")]
        [Description("Teabreak - Hand Cup")]
        HandCup,

        [Act("Intro")]
        [Description("English Cup")]
        EnglishCup,

        [Act("Intro")]
        [Description("Aled Cup")]
        AledCup,

        /// <summary>
        /// CockpitMinigame is 19. EndSequence dispatches it through ProgressStorySignal after the
        /// lookBackAtWindowDelay wait, just before it prepares the session for saving.
        /// </summary>
        [Act("Intro")]
        [Description("Finish Cockpit Minigame")]
        CockpitMinigame,

        /// <summary>
        /// Spilledge (20) is the last member with the act "Intro".
        /// </summary>
        [Act("Intro")]
        [Description("Spilledge")]
        Spilledge,

        // Calibrate and Listen
        [Act("Calibrate and Listen")]
        [Description("Find Batteries")]
        FindBatteries,

        /// <summary>
        /// The "Calibrate and Listen" act runs from FindBatteries (21) to HandDrivers (36), sixteen
        /// members in all.
        /// </summary>
        [Act("Calibrate and Listen")]
        [Description("Find Manual")]
        FindManual,

        [Act("Calibrate and Listen")]
        [Description("Find Paperclip")]
        FindPaperclip,

        [Act("Calibrate and Listen")]
        [Description("Use Paperclip on Drive")]
        UsePaperclipDrive,

        [Act("Calibrate and Listen")]
        [Description("Find Floppy")]
        FindFloppy,

        [Act("Calibrate and Listen")]
        [Description("Eject Floppy")]
        EjectFloppy,

        [Act("Calibrate and Listen")]
        [Description("Insert Locked Floppy")]
        InsertLockedFloppy,

        [Act("Calibrate and Listen")]
        [Description("Insert Unlocked Floppy")]
        InsertUnlockedFloppy,

        [Act("Calibrate and Listen")]
        [Description("Find Controller")]
        FindController,

        /// <summary>
        /// CombineBatteriesController is described as "Insert Batteries in Controller", so its name
        /// and its description read differently.
        /// </summary>
        [Act("Calibrate and Listen")]
        [Description("Insert Batteries in Controller")]
        CombineBatteriesController,

        [Act("Calibrate and Listen")]
        [Description("Hand Controller")]
        HandController,

        [Act("Calibrate and Listen")]
        [Description("Download Drivers")]
        DownloadDrivers,

        [Act("Calibrate and Listen")]
        [Description("Try Save on Locked Disk")]
        TrySaveOnLockedDisk,

        [Act("Calibrate and Listen")]
        [Description("Save Drivers")]
        SaveDrivers,

        [Act("Calibrate and Listen")]
        [Description("Wake Up Aled")]
        WakeUpAled,

        /// <summary>
        /// HandDrivers (36) closes this act, and the Basement act follows from 37.
        /// </summary>
        [Act("Calibrate and Listen")]
        [Description("Hand Drivers")]
        HandDrivers,

        // Basement
        [Act("Basement")]
        [Description("Find FairyLiqud")]
        FindFairyLiqud,

        /// <summary>
        /// The Basement act spans from FindFairyLiqud (37) to TripCable (46).
        /// </summary>
        [Act("Basement")]
        [Description("Use FairyLiqud on hatch")]
        UseFairyLiqudHatch,

        [Act("Basement")]
        [Description("Workout on Treadmill")]
        UseTreadmill,

        [Act("Basement")]
        [Description("Open Hatch")]
        OpenHatch,

        [Act("Basement")]
        [Description("Unlock Basement")]
        UnlockBasement,

        /// <summary>
        /// Chafeing's description is "Chafed a tad", which is the text GetDescription shows for it.
        /// </summary>
        [Act("Basement")]
        [Description("Chafed a tad")]
        Chafeing,

        [Act("Basement")]
        [Description("Find Glove")]
        FindGlove,

        [Act("Basement")]
        [Description("Open Gate")]
        OpenGate,

        [Act("Basement")]
        [Description("Reset Power")]
        ResetPower,

        [Act("Basement")]
        [Description("Trip Over Cable")]
        TripCable,

        // Rover minigame and outside sections
        [Act("Rover and Out")]
        [Description("Talk With Aled")]
        TalkWithAled,

        /// <summary>
        /// FindGermanScrewdriver (48) is described as "Find Screwdriver". The act "Rover and Out"
        /// runs from TalkWithAled (47) to LandOnPlanet (58).
        /// </summary>
        [Act("Rover and Out")]
        [Description("Find Screwdriver")]
        FindGermanScrewdriver,

        [Act("Rover and Out")]
        [Description("Use Screwdriver with Aled")]
        UseScrewdriverWithAled,

        [Act("Rover and Out")]
        [Description("Use Screwdriver with Cupboard")]
        UseScrewdriverWithCupboard,

        [Act("Rover and Out")]
        [Description("Find Motor")]
        FindMotor,

        [Act("Rover and Out")]
        [Description("Use Motor with Aled")]
        UseMotorWithAled,

        [Act("Rover and Out")]
        [Description("Start Rover Minigame")]
        StartRoverMinigame,

        [Act("Rover and Out")]
        [Description("Spot French Camp")]
        SpotFrenchCamp,

        [Act("Rover and Out")]
        [Description("Rover Breakdown")]
        RoverBreakdown,

        [Act("Rover and Out")]
        [Description("Rover Crash")]
        RoverCrash,

        [Act("Rover and Out")]
        [Description("Rover Stuck")]
        RoverStuck,

        [Act("Rover and Out")]
        [Description("Land On Planet")]
        LandOnPlanet,

        /// <summary>
        /// FindCheddar (59) opens the act "First Rencontre", which runs to EnterFrenchShip (78) and
        /// also covers Finish.
        /// </summary>
        [Act("First Rencontre")]
        [Description("Find Cheddar")]
        FindCheddar,

        [Act("First Rencontre")]
        [Description("Encounter French Camp")]
        EncounterFrench,

        [Act("First Rencontre")]
        [Description("Gain Swiss")]
        GainSwiss,

        [Act("First Rencontre")]
        [Description("Find Spade")]
        FindSpade,

        /// <summary>
        /// FindMetalDetector carries the longer description "Get Metal Detector from Cat Litter".
        /// </summary>
        [Act("First Rencontre")]
        [Description("Get Metal Detector from Cat Litter")]
        FindMetalDetector,

        [Act("First Rencontre")]
        [Description("Find Coins from Sofa")]
        FindCoins,

        [Act("First Rencontre")]
        [Description("Put Money in Claw Machine")]
        CombineCoinsWithClawMachine,

        [Act("First Rencontre")]
        [Description("Find Lullaby Record")]
        FindRecord,

        [Act("First Rencontre")]
        [Description("Put Frogs To Sleep")]
        PutFrogsToSleep,

        [Act("First Rencontre")]
        [Description("Catch Frog")]
        GainFrog,

        [Act("First Rencontre")]
        [Description("Combine Cheddar with Frog")]
        CombineCheddarAndFrog,

        [Act("First Rencontre")]
        [Description("Combine Swiss with Frog")]
        CombineSwissAndFrog,

        [Act("First Rencontre")]
        [Description("Release Frog")]
        ReleaseFrog,

        [Act("First Rencontre")]
        [Description("Find Rock")]
        FindRock,

        [Act("First Rencontre")]
        [Description("Disable Power on French Ship")]
        DisableFrenchShipPower,

        [Act("First Rencontre")]
        [Description("Open Crate")]
        OpenCrate,

        [Act("First Rencontre")]
        [Description("Look Binoculars")]
        LookBinoculars,

        [Act("First Rencontre")]
        [Description("Descend Outside Ladder")]
        OutsideLadder,

        [Act("First Rencontre")]
        [Description("Touch Flagpole")]
        InteractFlagpole,

        [Act("First Rencontre")]
        [Description("Enter French Ship")]
        EnterFrenchShip,

        /// <summary>
        /// TestingCabinMenu (79) through GameOver (123) carry no Act or Description. For each of
        /// them, GetDescription and GetAct return the member name, so both give "GoldenDay" for
        /// GoldenDay.
        /// </summary>
        TestingCabinMenu,
        StartCredits,
        RecieveMessage,
        SignUp,
        MakeImperialiseAccount,
        LearnAboutImperialise,
        DaisyIntro,
        CockpitSequenceAfter,
        CreditsEnd,
        MigratingAwayPlanet,
        PartiesPeopleAndAnimals,
        Clean,
        CleanPart2,
        Space,
        ParkingSpace,
        EnteringCafe,
        RecruitmentAgent,
        EnteringHousing,
        HouseIsAlreadyTaken,
        HouseIsLive,
        WelcomeOnImperialise,
        JobCentre,
        Agency,
        OpportunityKnocks,
        LeavingAgencyAppointment,
        Cabin,
        CabinOne,
        CabinTwo,
        CabinThree,
        CabinFour,
        CabinFive,
        Space2,
        Saturn,
        First,
        Policy,
        GoldenDay,
        ExecutiveOne,
        ExecutiveTwo,
        CareerProgression,
        Journeyman,
        Indentured,
        Loan,
        Buyout,
        FinalChoices,
        /// <summary>
        /// GameOver is 123, the last member without attributes.
        /// </summary>
        GameOver,

        /// <summary>
        /// Finish is 124, the highest value. Its act is "First Rencontre" again, even though 45
        /// unattributed members sit between it and EnterFrenchShip.
        /// </summary>
        [Act("First Rencontre")]
        [Description("Finish")]
        Finish,
    }
}
