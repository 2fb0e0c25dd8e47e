/// <summary>
/// Declares an empty class whose only member is a parameterless constructor.
/// </summary>
public class BaseAttr {
	public BaseAttr () {
	}
}
