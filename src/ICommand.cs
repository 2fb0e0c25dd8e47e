/// <summary>
/// Single-method command contract; callers run any implementation by calling execute with no
/// arguments.
/// </summary>
public interface ICommand {
	void execute();
}
