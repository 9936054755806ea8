/*
 * An Id subtype adding no members; file and menu identifiers derive from it.
 */
using UnityEngine;
using Beldetra.Story;

public class PersistanceId : Id  {

}
