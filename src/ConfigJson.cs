/// <summary>
/// Holds one config_h5.json entry: its key, built asset path and version string.
/// </summary>
public class ConfigJson
{
	public string name;
	public string path;
	public string version;
}
