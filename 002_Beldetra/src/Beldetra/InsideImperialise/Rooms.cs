/*
 * Marks rooms as bit flags, so one value can hold several rooms at once.
 */
namespace Beldetra.InsideImperialise
{
    using System;

    [Flags]
    public enum Rooms
    {
        /// <summary>
        /// Each member is a distinct power of two from 1 to 256, so for example Cockpit | Kitchen
        /// is 1 | 16 = 17.
        /// </summary>
        Cockpit = 1 << 0,
        Corridor = 1 << 1,
        Quarters = 1 << 2,
        Bedroom = 1 << 3,
        Kitchen = 1 << 4,
        Basement = 1 << 5,
        Lab = 1 << 6,
        Enginerring = 1 << 7,
        Airlock = 1 << 8
    }
}
