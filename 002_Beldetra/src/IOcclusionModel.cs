/*
 * Declares lookups returning lists of show signals and hide signals for a given id.
 */
using System;
using System.Collections.Generic;

using strange.extensions.signal.impl;

public interface IOcclusionModel {
	/// <summary>
	/// The struct, IConvertible constraint admits enums but also int and other primitive structs.
	/// </summary>
	List<strange.extensions.signal.impl.Signal> GetOnShowSignals<T>(T id)
		where T : struct, IConvertible;

	List<strange.extensions.signal.impl.Signal> GetOnHideSignals<T>(T id)
		where T : struct, IConvertible;
}
