/// <summary>
/// 杀人记录
/// </summary>
public class KillInfo {

    public string kUid;
	public string bKUid;

    /// <summary>
    /// Stores both uids as given, without checks.
    /// </summary>
    public KillInfo(string kUid,string bKUid) {
        this.kUid = kUid;
        this.bKUid = bKUid;
    }
}
