/*
 * Dialogue played for the mug on Aled after the spill, when WakeUpAled is not active.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Inventory;

public class MugFullAfterSpillage : DTOwner { }
