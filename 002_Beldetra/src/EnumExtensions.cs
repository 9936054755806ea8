/*
 * Turns an enum value into its name wrapped in a color. The color is picked by the value's integer
 * modulo the palette size, so colors repeat along the enum.
 */
using System;
using UnityEngine;
using Calratec.Extensions;

public static class EnumExtensions
{
    private static System.Collections.Generic.List<Color> rainbowColors =
        new System.Collections.Generic.List<Color>
        {
            Color.red,
            ColorExt.orange,
            Color.yellow,
            Color.green,
            Color.blue,
            Color.cyan,
            ColorExt.purple,
        };

    public static String colorEnum(this Enum theEnum)
    {
        return colorEnum(theEnum, rainbowColors);
    }

    public static String colorEnum(this Enum theEnum, System.Collections.Generic.List<Color> colors)
    {
        // An empty palette falls back to white, before the modulo below would divide by zero.
        if (colors.Count == 0)
        {
            return theEnum.ToString().color(Color.white);
        }
        var enumIndex = Convert.ToInt32(theEnum);
        // For example, value 9 with the seven default colors gives 9 % 7 = 2, which is yellow.
        var colorIndex = enumIndex % colors.Count;

        return theEnum.ToString().color(colors[colorIndex]);
    }
}
