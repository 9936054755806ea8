/*
 * Configures two contexts on the signal context with identical inventory wiring. Each binds
 * singletons for the animator driver, the model and three notifiers, a command for each of nine
 * inventory signals, and mediators for three view types. The internal context and the public test
 * context differ only in the order the singletons are bound.
 */
using RalraNor.BeldetraMVC.Game;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.reflector.impl;
using UnityEngine;
using UnityEngine.UI;

namespace RalraNor.InventoryMvc
{
    /// <summary>
    /// Internal, so only this assembly can create it; InventoryBootstrap does so in Awake.
    /// </summary>
    class InventoryContext : SignalContext
    {
        public InventoryContext(MonoBehaviour contextView) : base(contextView)
        {
        }
        protected override void mapBindings()
        {
            // Keeps whatever the base context maps before the inventory bindings are added.
            base.mapBindings();

            injectionBinder.Bind<InventoryAnimatorDriver>().ToSingleton();
            // One shared model: all eight commands here that inject InventoryModel act on this
            // same instance.
            injectionBinder.Bind<InventoryModel>().ToSingleton();
            injectionBinder.Bind<CloseNormalNotify>().ToSingleton();
            injectionBinder.Bind<ReorderInventoryNotify>().ToSingleton();
            injectionBinder.Bind<RescaleIconsNotify>().ToSingleton();

            // SignalContext.Launch dispatches StartSignal, so InventoryStartCommand runs once the
            // context launches.
            commandBinder.Bind<StartSignal>().To<InventoryStartCommand>();
            commandBinder.Bind<NegationActiveSignal>().To<NegationActiveCommand>();
            commandBinder.Bind<CloseAndEquipSignal>().To<CloseAndEquipCommand>();
            commandBinder.Bind<MoveSelectionDownSignal>().To<MoveSelectionDownCommand>();
            commandBinder.Bind<MoveSelectionUpSignal>().To<MoveSelectionUpCommand>();
            commandBinder.Bind<AddItemAndMakeActiveSignal>().To<AddItemAndMakeActiveCommand>();
            commandBinder.Bind<UseActiveItemSignal>().To<UseActiveItemCommand>();
            commandBinder.Bind<HasOpenedSignal>().To<HasOpenedCommand>();
            commandBinder.Bind<HasClosedSignal>().To<HasClosedCommand>();

            // Each view of a bound type gets its mediator, injected from this context's bindings.
            mediationBinder.Bind<InventoryView>().To<InventoryMediator>();
            mediationBinder.Bind<InventoryAnimatorView>().To<InventoryAnimatorMediator>();
            mediationBinder.Bind<InventoryModelTestView>().To<InventoryModelTestMediator>();
        }
    }

    /// <summary>
    /// Public context with the same singletons, commands and mediators as InventoryContext, so code
    /// outside the assembly can create it.
    /// </summary>
    public class InventoryTestContext : SignalContext
    {
        public InventoryTestContext(MonoBehaviour contextView) : base(contextView)
        {
        }
        protected override void mapBindings()
        {
            base.mapBindings();

            injectionBinder.Bind<RescaleIconsNotify>().ToSingleton();
            injectionBinder.Bind<InventoryModel>().ToSingleton();
            injectionBinder.Bind<InventoryAnimatorDriver>().ToSingleton();
            injectionBinder.Bind<CloseNormalNotify>().ToSingleton();
            injectionBinder.Bind<ReorderInventoryNotify>().ToSingleton();

            commandBinder.Bind<StartSignal>().To<InventoryStartCommand>();
            commandBinder.Bind<NegationActiveSignal>().To<NegationActiveCommand>();
            commandBinder.Bind<CloseAndEquipSignal>().To<CloseAndEquipCommand>();
            commandBinder.Bind<MoveSelectionDownSignal>().To<MoveSelectionDownCommand>();
            commandBinder.Bind<MoveSelectionUpSignal>().To<MoveSelectionUpCommand>();
            commandBinder.Bind<AddItemAndMakeActiveSignal>().To<AddItemAndMakeActiveCommand>();
            commandBinder.Bind<UseActiveItemSignal>().To<UseActiveItemCommand>();
            commandBinder.Bind<HasOpenedSignal>().To<HasOpenedCommand>();
            commandBinder.Bind<HasClosedSignal>().To<HasClosedCommand>();
            mediationBinder.Bind<InventoryView>().To<InventoryMediator>();
            mediationBinder.Bind<InventoryAnimatorView>().To<InventoryAnimatorMediator>();
            mediationBinder.Bind<InventoryModelTestView>().To<InventoryModelTestMediator>();
        }
    }
}
