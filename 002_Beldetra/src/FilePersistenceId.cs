/*
 * A PersistanceId subtype that adds no members of its own.
 */
using UnityEngine;
using Beldetra.Story;

public class FilePersistenceId : PersistanceId  {

}
