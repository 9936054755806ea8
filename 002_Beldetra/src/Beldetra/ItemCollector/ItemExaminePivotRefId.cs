/*
 * An Id that gives its own transform to the pivot settings it holds when Init runs.
 */
namespace Beldetra.ItemCollector
{
    public class ItemExaminePivotRefId : Id
    {
        public ItemExaxminePivot TheExaxminePivot;

        public override void Init()
        {
            TheExaxminePivot.PivotTransfrom = transform;
        }
    }
}
