/*
 * Carries the channel number, the player name passed in as ptid, and the platform parameters.
 * ChangeServerChannelVo overwrites all three in place and logs the name.
 */
using UnityEngine;

public class ServerChannelVo{

	public int channelInput;
	public string userName;
	public string platformParams;
	
	public ServerChannelVo(string ptid, int channel,string platformParams)
	{
		this.channelInput = channel;
		this.userName = ptid;
		this.platformParams = platformParams;
	}
	
	public void ChangeServerChannelVo(string ptid, int channel, string platformParams)
	{
		this.channelInput = channel;
		this.userName = ptid;
		this.platformParams = platformParams;
		Debug.Log("数据录入成功"+userName);
	}
	
}
