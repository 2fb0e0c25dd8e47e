/*
 * Lists the configured game servers by name and applies a choice on click. The view-model looks up
 * its server by index and falls back to entry 0 when that index is unknown.
 */
using UnityEngine;
using protocol;

public class ServerItemVo
{
	public string labServer;

    public ServerItemVo(int index)
    {
        ServerInfoVo serverInfoVo = Model.serverVo.getServerInfoVo(index);
        labServer = serverInfoVo.serverName;
    }
}

public class ServerItem : BaseItemRender
{
	public UILabel labServer;
	bool isInit = false;

    private void init()
    {
		if (isInit)
		{
			return;
		}
		isInit = true;
		Utils.setUiItemWithSameName (this, new string[] {"labServer"}, "");
		UIEventListener.Get (gameObject).onClick = onClickItem;
	}

    void onClickItem(GameObject go)
    {
		// The row's index becomes the current server and is saved under the "serverIndex"
		// preference. updateServer then copies that server's host and port into Constant, and the
		// input view refreshes after that.
		Model.serverVo.currentIndex = index;
		PlayerPrefs.SetInt("serverIndex",index);
		Model.serverVo.updateServer ();
		View.inputIDView.updateServer ();
    }
	
	void Awake()
	{
        init();
	}
	
	public override void updateData (object data)
	{
		base.updateData (data);
        init();

        ServerItemVo serverItemVo = data as ServerItemVo;
        if (serverItemVo == null)
        {
            gameObject.SetActive(false);
            return;
        }
        gameObject.SetActive(true);
		labServer.text = serverItemVo.labServer;

	}
}
