/// <summary>
/// Pairs an id with a state for the JudianDetail event that JiGuan dispatches.
/// </summary>
public class JudianDetail
{
    public int id;
    public int state;

    public JudianDetail(int id, int state)
    {
        this.id = id;
        this.state = state;
    }
}
