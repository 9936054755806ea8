/*
 * Dialogue played for the mug on Aled while WakeUpAled is active after the spill.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Inventory;

public class MugFullAledSleeping : DTOwner { }
