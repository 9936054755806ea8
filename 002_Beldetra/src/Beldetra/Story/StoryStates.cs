namespace Beldetra.Story
{
    /// <summary>
    /// Each value is kept in saves and matched against graph nodes, so renaming a value breaks
    /// older saves.
    /// </summary>
    public enum StoryStates
    {
		TestingCabinMenu,
        StartCredits,
        RecieveMessage,
        SignUp,
        MakeImperialiseAccount,
        LearnAboutImperialise,
        DaisyIntro,
        CockpitMinigame,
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
        GameOver
    }
}
