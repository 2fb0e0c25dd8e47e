/// <summary>
/// 事件管理
/// </summary>
public class EventManager {

    /// <summary>
    /// Created lazily on the first read of Instance.
    /// </summary>
    private static EventManager _instance;

    public static EventManager Instance {
        get {
            if (_instance == null) {
                _instance = new EventManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Both registration methods have empty bodies, so calling them does nothing.
    /// </summary>
    public void registerHeroEvent() {
    }

    public void unRegisterHeroEvent() {
    }
}
