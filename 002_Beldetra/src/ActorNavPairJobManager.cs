/*
 * Closes the generic JobManager over this class without adding anything; ActorNavPair uses it to
 * run its switching coroutine.
 */
using UnityEngine;

public class ActorNavPairJobManager : JobManager<ActorNavPairJobManager> { }
