/// <summary>
/// Label roles of a titled symbol; the value is the label index in its LabelSymbol.
/// </summary>
public static class TitleLabel
{
	public enum LabelType
	{
		Header,
		Description,
	}
}
