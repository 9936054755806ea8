/*
 * Combines the file persister and the inside persistence into one Persisters list, file first.
 */
using System.Collections.Generic;

public class InsideImperialiseActionPersister : ActionPersister
{
    [Inject] public FileActionPersister fileActionPersister { get; set; }
    [Inject] public InsideImperialiseActionPersistence insideImperialiseActionPersister { get; set; }

    /// <summary>
    /// The list is built after injection, when both properties are set.
    /// </summary>
    [PostConstruct]
    public void OnConstruct()
    {
        Persisters = new List<ActionPersister>() { fileActionPersister, insideImperialiseActionPersister };
    }
}
