/// <summary>
/// Checks and votes GameManager sends as battle inputs; each equals its Ctrl twin that
/// HeroManger.dispatchMsg handles.
/// </summary>
public enum Operator
{
    SYNC_CHECK = Ctrl.refrushAttrAll,
    BEGIN_SYNC_CHECK = Ctrl.refrushAttrAllBegin,
    PIAO_SHENG = Ctrl.changeBufferValue,
    MAI_YUAN = Ctrl.changeHeadValue
}
