/*
 * Quality levels Low, Medium and High, with Custom fourth.
 */
namespace Beldetra.Options
{
    public enum Quality
    {
        Low,

        Medium,

        High,

        Custom
    }
}
