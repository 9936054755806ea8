using Permafrost.Debugging;

public class PS4SaveLogger
{
}
