namespace Calratec
{
    /// <summary>
    /// Input priorities of open sub-menus; a deeper level ranks first, so it has the lower value
    /// (the same as InputPriority.InteractionWheelHiPri and InputPriority.InventoryOpen).
    /// </summary>
    public enum MenuStateIds
    {
        MenuSubLvl2 = 3,
        MenuSub = 6
    }
}
