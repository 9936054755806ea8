/// <summary>
/// Declares byte-array save, load, and completion, icon and save-error callbacks.
/// </summary>
public interface IPs4Saver {
	void Seam_Save(byte[] bytes);
	void Seam_Load();
	void OnGameSaveComplete();
	void OnGameLoadComplete();
	void FinishWithIcon();
	void OnGameSaveError();
}
