// Replaces StrangeIoC's implicit binder (strange.extensions.implicitBind): contexts bind an
// IImplicitBinder, but the game never scans for annotated classes, so it does nothing.
using strange.extensions.implicitBind.api;

namespace strange.extensions.implicitBind.api
{
	public interface IImplicitBinder
	{
	}
}

namespace strange.extensions.implicitBind.impl
{
	public class ImplicitBinder : IImplicitBinder
	{
	}
}
