/// <summary>
/// Start of the headless battle validator: the options and mode go to BattleValidator.Run.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        BattleValidator.Run(args);
    }
}
