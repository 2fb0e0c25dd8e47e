/*
 * Builds the local user's vo from Model.userVo.commonUser, adding the current exp and the Exp
 * value that ExpBaseMap gives for that level.
 */
using protocol;

public class MyUserItemVo:UserItemVo
{
	public MyUserItemVo():base(Model.userVo.commonUser)
	{
		CommonUser commonUser = Model.userVo.commonUser;
		int exp = commonUser.exp;
		int tempExp = BaseData.ExpBaseMap[commonUser.level].Exp;
		initUser(exp, tempExp, commonUser.level);
	}
}
