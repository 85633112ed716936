/// <summary>
/// Generic contract for something that fills itself from one FillType value.
/// </summary>
public interface SATablePopulatable<FillType>
{
	void Populate(FillType data);
}
