/// <summary>
/// Populator contract with an Init call and a PreUpdateCells step.
/// </summary>
public interface SATablePopulatorInterface
{
	void Init();
	void PreUpdateCells();
}
