/// <summary>
/// Event value carrying one AdFormat, fixed when the struct is constructed.
/// </summary>
public struct OnVideoAdStarted
{

	public OnVideoAdStarted(AdFormat format)
			: this()
	{
		Format = format;
	}

	public AdFormat Format { get; private set; }

}
