/*
 * Empty subclass of StrangeIoC's ContextView; it adds no members or behaviour.
 */
using strange.extensions.context.impl;

public class AledAiContext : ContextView
{

}
