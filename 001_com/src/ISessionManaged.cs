/// <summary>
/// Contract for objects that need per-frame update, dispose and application-pause calls from their
/// owner.
/// </summary>
public interface ISessionManaged
{
	void Update();
	void Dispose();
	void OnApplicationPause(bool pauseStatus);
}
