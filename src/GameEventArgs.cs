/// <summary>
/// Carries an event type name and an optional payload to the handlers.
/// </summary>
public class GameEventArgs
{
	public string type;

	public object data;

	public GameEventArgs(string type, object data = null)
	{
		this.type = type;
		this.data = data;
	}
}
