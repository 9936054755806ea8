/*
 * Shared base for the InsideImperialise scenarios. It creates one steps helper per item,
 * character, door and UI system, and derived tests chain those helpers into scenarios. Awake turns
 * off the intro and tea-spill start states so that the scene starts directly in play. Init fills
 * every helper field, passing this component so that the steps can run coroutines on it. The one
 * exception is input, which wraps FakeInputer. Until Init has run, all the fields are null, so
 * scenario-building code in OnStart depends on Init having been called first.
 */
using UnityEngine;
using Beldetra.Story;
using Beldetra.Common;
using Beldetra.Demo;
using static IntegrationTest;

public class _InsideImperialiseTestingComponent : _TestingComponent {

    protected AledMugSteps _aledMugSteps;
    protected AledSteps _aledSteps;
    protected CockpitChairSteps _cockpitChairSteps;
    protected ComputerSteps _computerSteps;
    protected ControllerItemSteps _ControllerItemSteps;
    /// <summary>
    /// Each door helper pairs an id type with the component type it resolves to, and only door 2A
    /// uses BedroomDoor.
    /// </summary>
    protected DoorSteps<Door2AItemId, BedroomDoor> _door2ASteps;
    protected DoorSteps<Door2BItemId, DoorItem> _door2BSteps;
    protected DoorSteps<DoorAItemId, DoorItem> _doorASteps;
    protected DoorSteps<DoorBItemId, DoorItem> _doorBSteps;
    protected EnglishMugSteps _englishMugSteps;
    protected EnglishSteps _englishSteps;
    protected FloppyDiskSteps _floppyDiskSteps;
    protected GerteaSteps _gerteaSteps;
    protected GravSwitchSteps _gravSwitchSteps;
    protected HallwayMapSteps _hallwayMapSteps;
    protected HatchSteps _hatchSteps;
    protected InteractionWheelSteps _interactionWheelSteps;
    protected ControllerInputSteps _inputSteps;
    protected InventorySteps _inventorySteps;
    protected ItemHoldingSteps _itemHoldingSteps;
    protected ItemNameDisplaySteps _itemNameDisplaySteps;
    protected SofaSteps _sofaSteps;
    protected TelescopeSteps _telescopeSteps;
    protected ToasterSteps _toasterSteps;
    protected TrayTableSteps _trayTableSteps;
    protected VacuumSteps _vacuumSteps;
    protected PaperClipSteps _paperClipSteps;
    protected AledMugFullSteps _aledMugFullSteps;
    protected EnglishMugFullSteps _englishMugFullSteps;

    protected override void OnAwake()
    {
        base.OnAwake();
        // InitIntroSequence is looked up by type. Both flags are cleared so that the player is not
        // held in an opening sequence when a scenario begins.
        InitIntroSequence intro = Finder.FindMe<InitIntroSequence>();
        intro.StartInIntroState = false;
        intro.StartInTeaSpillState = false;
    }

    public static void ResetPrefsForTest()
    {
    }

    public override void Init()
    {
        // base.Init runs first, so anything it prepares, FakeInputer included, is available before
        // the helpers are built.
        base.Init();

        _interactionWheelSteps = new InteractionWheelSteps(this);
        // Input steps drive FakeInputer directly instead of taking this component, so tests that
        // feed inputs must keep FakeInputer updated.
        _inputSteps = new ControllerInputSteps(FakeInputer);
        _inventorySteps = new InventorySteps(this);
        _gerteaSteps = new GerteaSteps(this);
        _itemHoldingSteps = new ItemHoldingSteps(this);
        _itemNameDisplaySteps = new ItemNameDisplaySteps(this);

        // Item, character and door helpers only take this component, so the order of these three
        // calls does not matter for construction.
        initItemSteps();
        initCharacters();
        initDoors();
    }

    private void initItemSteps()
    {
        _telescopeSteps = new TelescopeSteps(this);
        _computerSteps = new ComputerSteps(this);
        _aledMugFullSteps = new AledMugFullSteps(this);
        _floppyDiskSteps = new FloppyDiskSteps(this);
        _aledMugSteps = new AledMugSteps(this);
        _hallwayMapSteps = new HallwayMapSteps(this);
        _englishMugSteps = new EnglishMugSteps(this);
        _englishMugFullSteps = new EnglishMugFullSteps(this);
        _sofaSteps = new SofaSteps(this);
        _trayTableSteps = new TrayTableSteps(this);
        _cockpitChairSteps = new CockpitChairSteps(this);
        _gravSwitchSteps = new GravSwitchSteps(this);
        _hatchSteps = new HatchSteps(this);
        _vacuumSteps = new VacuumSteps(this);
        _toasterSteps = new ToasterSteps(this);
        _ControllerItemSteps = new ControllerItemSteps(this);
        _paperClipSteps = new PaperClipSteps(this);
    }

    private void initDoors()
    {
        _doorASteps = new DoorSteps<DoorAItemId, DoorItem>(this);
        _doorBSteps = new DoorSteps<DoorBItemId, DoorItem>(this);
        _door2ASteps = new DoorSteps<Door2AItemId, BedroomDoor>(this);
        _door2BSteps = new DoorSteps<Door2BItemId, DoorItem>(this);
    }

    private void initCharacters()
    {
        _aledSteps = new AledSteps(this);
        _englishSteps = new EnglishSteps(this);
    }
}
