  ///<summary>
  ///设置面板
  ///</summary>
public class UserSetGamePanel:BaseSetPanel{}
