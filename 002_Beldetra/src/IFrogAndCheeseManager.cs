/*
 * Declares two parameterless System.Boolean queries, NeedFrog and NeedCheese.
 */
using System;

public interface IFrogAndCheeseManager
{
	Boolean NeedFrog();
	Boolean NeedCheese();
}
