/// <summary>
/// Event value holding the AdFormat of a video ad, read-only outside construction.
/// </summary>
public struct OnVideoAdFinished
{

	public OnVideoAdFinished(AdFormat format)
			: this()
	{
		Format = format;
	}

	public AdFormat Format { get; private set; }

}
