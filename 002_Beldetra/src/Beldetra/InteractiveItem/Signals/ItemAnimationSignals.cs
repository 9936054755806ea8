using UnityEngine;
using UnityEngine.Events;

namespace Beldetra.InteractiveItem.Signals
{
}
