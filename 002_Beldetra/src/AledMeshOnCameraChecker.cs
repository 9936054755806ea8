/*
 * Adds no members; gives the injected AledMeshOnCameraChecker its own concrete type.
 */
using UnityEngine;
using UnityEngine.AI;
using Calratec;

public class AledMeshOnCameraChecker : MeshOnCameraChecker
{
   
}
