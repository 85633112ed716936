/// <summary>
/// Event value wrapping an AdFormat, settable only through its constructor.
/// </summary>
public struct OnVideoAdSkipped
{

	public OnVideoAdSkipped(AdFormat format)
			: this()
	{
		Format = format;
	}

	public AdFormat Format { get; private set; }

}
