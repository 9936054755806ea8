using UnityEngine;

namespace Beldetra.InteractiveItem.Signals
{
}
