/*
 * Integer digit counting, plus truncation of an integer to its seven leading digits.
 */
using System;
using UnityEngine;

public static class PrimitivesMaths
{
    public static int GetNumberOfDigits(decimal d)
    {
        var abs = Math.Abs(d);
        // Counts digits before the decimal point, and magnitudes below 1 give 0. Example: 12345
        // gives floor(4.09+1) = 5.
        return abs < 1 ? 0 : (int) (Math.Log10(decimal.ToDouble(abs)) + 1);
    }

    /// <summary>
    /// Drops the extra low digits and floors the result. Example: 123456789 has 9 digits, so it is
    /// divided by 100 and floored to 1234567, while a negative value floors away from zero.
    /// </summary>
    public static int FloorIntLessThan7Digits(int theInt)
    {
        var floatedSendValue = Mathf.Floor(theInt);
        var numberOfDigits = GetNumberOfDigits(theInt);
        var digitRemovalCount = numberOfDigits - 7;
        var theValueTosend = floatedSendValue;

        if (digitRemovalCount > 0)
        {
            theValueTosend = floatedSendValue/Mathf.Pow(10, digitRemovalCount);
        }

        var valueAsInt = Mathf.FloorToInt(theValueTosend);
        return valueAsInt;
    }
}
