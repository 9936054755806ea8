/*
 * Marks the part that both tinker event handlers move between parents.
 */
using Beldetra.Common;

public class RoverPartId : Id { }
