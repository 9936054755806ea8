/*
 * Builds a signal context for API tests. It creates initializer and API binding mappers, runs the
 * base bindings, and then resolves both mappers.
 */
using Calratec;
using strange.extensions.context.api;
using UnityEngine;

internal class ApiTestContext : SignalContext {
    private ApiBindingsMapper _apiMapper;

    public ApiTestContext(MonoBehaviour mono) : base(mono) {
    }

    protected override void mapBindings() {

        var init = new InitializerBindingsMapper(this.injectionBinder);
        _apiMapper = new ApiBindingsMapper(this.injectionBinder);
        // Both mappers are created before the base bindings run and resolved after them,
        // initializer first.
        base.mapBindings();
        init.ResolveBindings();
        _apiMapper.ResolveBindings();
    }
	
}
