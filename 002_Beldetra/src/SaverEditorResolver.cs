/*
 * Fills in a missing persister or saver for a pref key. Each method creates a PlayerPrefSaver, and
 * ResolvePersister also a BeldetraPersister, only when given null, then always sets Pref to the
 * given key, so a reused object is pointed at that key.
 */
using System.Xml.Serialization;
using Beldetra.Options;
using Beldetra.Persisters;
using Calratec;
using Calratec.Data;
using Beldetra;

public class SaverEditorResolver {
	public static IPersister<T> ResolvePersister<T>(string playerPref, IPersister<T> persister) where T : class {
		if (persister == null) {
			persister = new BeldetraPersister<T>(playerPref);
		}
		persister.Pref = playerPref;

		if (persister.Saver == null) {
			persister.Saver = new PlayerPrefSaver<T>(playerPref);
		}
		persister.Saver.Pref = playerPref;

		return persister;
	}

	public static ISaver<T> ResolveSaver<T>(string playerPref, ISaver<T> saver) where T : class {
		if (saver == null) {
			saver = new PlayerPrefSaver<T>(playerPref);
		}

		saver.Pref = playerPref;

		return saver;
	}
}
