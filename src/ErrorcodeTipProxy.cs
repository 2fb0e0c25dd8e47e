/// <summary>
/// Holds the message and optional confirm and cancel callbacks for ErrorcodeTipView; show stores
/// them and opens the view, replacing any callbacks stored earlier.
/// </summary>
public class ErrorcodeTipProxy : UIProxy<ErrorcodeTipView>
{
    public string error;
    public EventDelegate.Callback sureCallback;
    public EventDelegate.Callback cancelCallback;

    public ErrorcodeTipProxy()
    {
    }

    public void show(string error, EventDelegate.Callback sureCallback = null, EventDelegate.Callback cancelCallback = null)
    {
        this.error = error;
        this.sureCallback = sureCallback;
        this.cancelCallback = cancelCallback;
        show();
    }
}
