/*
 * Bootstraps a Strange context for initializer tests. Awake first registers the initializer on the
 * game object, then creates the context, whose mapBindings resolves initializer bindings before
 * API bindings.
 */
using strange.extensions.context.impl;
using UnityEngine;

public class InitializerTestsBootstrap : ContextView
{
    void Awake()
    {
        InitializerBindingsMapper.AddInitializer(gameObject);
        context = new InitializerTestsContext(this);
    }   
}

class InitializerTestsContext : Calratec.SignalContext
{
    public InitializerTestsContext(MonoBehaviour mono) : base(mono)
    {}
    
    protected override void mapBindings()
    {
        var initMapper = new InitializerBindingsMapper(injectionBinder);
        var apiMapper = new ApiBindingsMapper(injectionBinder);
        initMapper.ResolveBindings();
        apiMapper.ResolveBindings();
    }
}
