/*
 * Dialogue owner that is found and played when washy liquid is used on Aled items.
 */
using Calratec.DialogueTrees;
using UnityEngine;

public class UseWashyLiquidAled : DTOwner {
}
