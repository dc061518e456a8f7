/// <summary>
/// Has no fields, and both its constructor and resetDS have empty bodies.
/// </summary>
public class GameBoardDS
{
    public GameBoardDS() { }

    public void resetDS() { }
}
