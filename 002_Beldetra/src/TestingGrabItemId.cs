/*
 * Creates a generic grabbable item and runs its factory at item init, then adds its examine point
 * after loading; InitPostLoad needs InitItem to have created _factory.
 */
using Beldetra.Loader;

[ItemFactoryLinkUp(typeof(GenericGrabbableItem), typeof(GenericGrabItemFactory))]
public class TestingGrabItemId : GenericGrabItemId<GenericGrabbableItem>
{

    private GenericGrabItemFactory _factory;

    public override void InitItem()
    {
        CreateGenericItem();
        GenericItem.InitAll(this);

        _factory = new GenericGrabItemFactory(GenericItem);
        _factory.Make();
    }

    public override void InitPostLoad()
    {
        _factory.MakeExaminePoints();
    }
}
