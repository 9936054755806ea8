/*
 * Declares ActorJobMaker as an empty class with no fields, methods or behaviour.
 */
using UnityEngine;
using Calratec.Common;
using Calratec.ValueObjects;
using strange.extensions.signal.impl;
using Beldetra.Common;
using Calratec.Extensions;

public class ActorJobMaker {

}
