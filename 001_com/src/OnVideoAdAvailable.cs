/// <summary>
/// Event value carrying an AdFormat, assigned only by its constructor.
/// </summary>
public struct OnVideoAdAvailable
{

	public OnVideoAdAvailable(AdFormat format)
			: this()
	{
		Format = format;
	}

	public AdFormat Format { get; private set; }

}
