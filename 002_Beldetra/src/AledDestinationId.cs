/// <summary>
/// Marker components derived from Id; AledDestinationId adds an overridable animator state hash
/// that is 0 unless a subclass overrides it.
/// </summary>
public class AledDestinationId : Id
{
    public virtual int GetAnimatorStateHash()
    {
        return 0;
    }
}

public class AledFrenchEncounterEndDestinationId : Id
{
    
}

public class AledFrenchEncounterStartDestinationId : Id
{
    
}

public class AledFrenchEncounterRunAwayDestinationId : Id
{
    
}

internal class AledAfterFrogStartDestinationId : Id
{
    
}

internal class AledAfterFrogDestinationId : Id
{
    
}
