/*
 * Two static status labels, Fail and Success, passed through the color extension in red and green.
 */
using Calratec.Extensions;
using UnityEngine;

class ResultExt
{
    public static string FailStr = "Fail".color(Color.red);
    public static string SuccessStr = "Success".color(Color.green);
}
