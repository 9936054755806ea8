/*
 * Dialogue owner that AledMugFullFactory's use-on-Aled action finds and plays.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Inventory;

public class AledMugFullOnAled : DTOwner { }
