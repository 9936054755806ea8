/*
 * Extension methods that add a cross-context binding only when the binder has no binding yet for
 * the bound type. Calling them repeatedly, or from several contexts, therefore keeps the first
 * binding. The variants differ in whether the type maps to itself or to a target type, and whether
 * the binding is a singleton. The last variant takes System.Type values for types known only at
 * run time.
 */
using strange.extensions.injector.api;
using UnityEngine;

public static class ICrossContextInjectionBinderExtensions {

    public static void ResolveSingletonCrossBinding<TBind, TTo>(this ICrossContextInjectionBinder injectionBinder ){
        if (injectionBinder.GetBinding<TBind>() == null) {
            injectionBinder.Bind<TBind>().To<TTo>().ToSingleton().CrossContext();
        }
    }

    public static void ResolveSingletonCrossBinding<TBind>(this ICrossContextInjectionBinder injectionBinder){
        if (injectionBinder.GetBinding<TBind>() == null) {
            injectionBinder.Bind<TBind>().ToSingleton().CrossContext();
        }
    }

    public static void ResolveCrossBinding<TBind>(this ICrossContextInjectionBinder injectionBinder){
        if (injectionBinder.GetBinding<TBind>() == null) {
            injectionBinder.Bind<TBind>().CrossContext();
        }
    }

    public static void ResolveCrossBinding<TBind, TTo>(this ICrossContextInjectionBinder injectionBinder) {
        if (injectionBinder.GetBinding<TBind>() == null) {
            injectionBinder.Bind<TBind>().To<TTo>().CrossContext();
        }
    }

    public static void ResolveCrossBinding(this ICrossContextInjectionBinder injectionBinder, System.Type bindType, System.Type toType) {
        if (injectionBinder.GetBinding(bindType) == null) {
            injectionBinder.Bind(bindType).To(toType).CrossContext();
        }
    }
}
