/*
 * On Awake, registers this GameObject with the initializer mapper and then creates an
 * ApiTestContext bound to this view.
 */
using BGLog = BGLogging.BGLog;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

public class ApiTestBootstrap : ContextView {

    private void Awake() {

        InitializerBindingsMapper.AddInitializer(gameObject);
        context = new ApiTestContext(this);
    }
}
