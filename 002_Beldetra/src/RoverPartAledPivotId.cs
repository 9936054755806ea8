/*
 * TinkerRoverAE parents the rover part under this marker's transform.
 */
using Beldetra.Common;
public class RoverPartAledPivotId : Id { }
