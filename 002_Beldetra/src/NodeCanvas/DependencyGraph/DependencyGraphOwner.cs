/*
 * Lets a Unity object hold and run a DependencyGraph through NodeCanvas's generic owner.
 */
using NodeCanvas.Framework;

namespace NodeCanvas.DependencyGraph
{
    public class DependencyGraphOwner : GraphOwner<DependencyGraph>
    {
    }
}
