/// <summary>
/// Builds one notice line from an event log, using a separate text with the item's name when
/// isBigCrit is set.
/// </summary>
public class ZhongQiuHornItemVo
{
	public string labContent;

	public ZhongQiuHornItemVo(protocol.CommonEventNoticeLog log){
		if(log.isBigCrit){
			labContent = string.Format("{0}用[fbfbfb]珍品月饼[ffffff]直接捕获[fbfbfb]{1}[ffffff]芳心", log.name, Proxy.userProxy.getItemName (log.itemType, log.itemId));
		}else{
			labContent = string.Format("[ffc000]月宫之主[-]一见倾心，相约[ffc000]{0}[-]共赏佳月", log.name);
		}

	}
}
