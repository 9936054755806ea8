/*
 * Turns objects into TSeriialized form, and raw objects back into TDeserialized form.
 */
namespace Calratec.Data
{
    public interface ISerializer<TSeriialized, TDeserialized>
    {
        TSeriialized Serialize<T>(T theObject) where T : class;
        TDeserialized Deserialize<T>(T rawObject) where T : class;
    }
}
